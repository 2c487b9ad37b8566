using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IOCell
{
    public class Form1 : Form
    {
        public CellPartsClass cellParts = new CellPartsClass();
        Dictionary<String, Image> pictures = new Dictionary<String, Image>();

        public Form1()
        {
            Text = "IOCell";
            ClientSize = new Size(1000, 840);
            foreach (CellPartsClass.CellPartsDef part in cellParts.cellPartsArray)
            {
                if (part.barN == 0)
                    part.shown.set12();
                if (!part.isCellWidget)
                    continue;
                for (int cell = 1; cell <= CellCount(part.refY); cell++)
                {
                    Control widget;
                    if (part.objName.StartsWith("btn"))
                        widget = new Button();
                    else if (part.objName.StartsWith("lbl"))
                        widget = new Label();
                    else
                        widget = new Panel();
                    widget.Name = part.objName;
                    widget.Text = part.objName.Substring(part.objName.IndexOf('_') + 1);
                    widget.Location = PartPosition(part.refX, part.refY, part.offsetX, part.offsetY, cell);
                    widget.Size = widget.PreferredSize;
                    Controls.Add(widget);
                }
            }
            for (int cell = 1; cell <= 2; cell++)
            {
                foreach (CellPartsClass.CellIODef io in cellParts.chkIOArray)
                {
                    // LblNTC and T4R mark their missing checkbox with an X offset of 999.
                    if (io.chkOffsetX == 999)
                        continue;
                    CheckBox box = new CheckBox();
                    box.Name = io.chkBoxName;
                    box.Text = io.chkBoxName;
                    box.AutoSize = true;
                    box.Location = PartPosition(CellPartsClass.Refs.RefX_Cell, CellPartsClass.Refs.RefY_Cell, io.chkOffsetX, io.chkOffsetY, cell);
                    int boxCell = cell;
                    box.CheckedChanged += (sender, e) => IOChecked(io, boxCell, box.Checked);
                    Controls.Add(box);
                }
            }
        }

        /// <summary>
        /// Keeps the channel's checked state for the cell, then shows each bar part of that cell
        /// while at least one channel checked there uses its sub-bar.
        /// </summary>
        void IOChecked(CellPartsClass.CellIODef io, int cell, bool isChecked)
        {
            io.isChecked.set(cell, isChecked);
            foreach (CellPartsClass.CellPartsDef part in cellParts.cellPartsArray)
            {
                if (part.barN < 1 || part.barN > 3)
                    continue;
                bool used = false;
                foreach (CellPartsClass.CellIODef other in cellParts.chkIOArray)
                {
                    if (other.isChecked.get(cell) && UsesSubBar(other, part.barN, part.subBarN))
                        used = true;
                }
                part.shown.set(cell, used);
            }
            Invalidate();
        }

        /// <summary>
        /// Reads a uses string such as "3b 1:3": empty for an unused bar, else the bar, a space
        /// and the sub-bars separated by ':'.
        /// </summary>
        static bool UsesSubBar(CellPartsClass.CellIODef io, int barN, int subBarN)
        {
            String uses = barN == 1 ? io.uses1 : barN == 2 ? io.uses2 : io.uses3;
            if (uses == "")
                return false;
            return Array.IndexOf(uses.Split(' ')[1].Split(':'), subBarN.ToString()) >= 0;
        }

        /// <summary>
        /// An entry whose Y reference is cell-relative is placed in both cells, any other once.
        /// </summary>
        int CellCount(CellPartsClass.Refs refY)
        {
            return cellParts.refsArray[(int)refY].useYCellN ? 2 : 1;
        }

        /// <summary>
        /// Reference line plus the entry's offset; a cell-relative Y also adds the offset of the
        /// cell's own line, Y_Cell1 or Y_Cell2.
        /// </summary>
        Point PartPosition(CellPartsClass.Refs refX, CellPartsClass.Refs refY, int offsetX, int offsetY, int cell)
        {
            CellPartsClass.RefsDef refYDef = cellParts.refsArray[(int)refY];
            int y = refYDef.offsetY + offsetY;
            if (refYDef.useYCellN)
                y += cellParts.refsArray[(int)(cell == 1 ? CellPartsClass.Refs.RefY_Cell1 : CellPartsClass.Refs.RefY_Cell2)].offsetY;
            return new Point(cellParts.refsArray[(int)refX].offsetX + offsetX, y);
        }

        /// <summary>
        /// Each lookup in the resources decodes a new bitmap, so a picture is loaded on its first
        /// paint and kept for the next ones.
        /// </summary>
        Image Picture(String name)
        {
            if (!pictures.ContainsKey(name))
                pictures[name] = (Image)Properties.Resources.ResourceManager.GetObject(name);
            return pictures[name];
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (CellPartsClass.CellPartsDef part in cellParts.cellPartsArray)
            {
                if (part.isCellWidget)
                    continue;
                for (int cell = 1; cell <= CellCount(part.refY); cell++)
                {
                    if (part.shown.get(cell) || part.forceShow)
                        e.Graphics.DrawImage(Picture(part.objName),
                            PartPosition(part.refX, part.refY, part.offsetX, part.offsetY, cell));
                }
            }
            // A channel's picture sits at its checkbox position plus the IO picture offset.
            for (int cell = 1; cell <= 2; cell++)
            {
                foreach (CellPartsClass.CellIODef io in cellParts.chkIOArray)
                {
                    if (io.isChecked.get(cell) || io.forceShow)
                        e.Graphics.DrawImage(Picture(io.ioName),
                            PartPosition(CellPartsClass.Refs.RefX_Cell, CellPartsClass.Refs.RefY_Cell,
                                io.chkOffsetX + io.ioOffsetX, io.chkOffsetY + io.ioOffsetY, cell));
                }
            }
        }
    }
}
