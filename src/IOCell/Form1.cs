using System;
using System.Drawing;
using System.Windows.Forms;

namespace IOCell
{
    public class Form1 : Form
    {
        public CellPartsClass cellParts = new CellPartsClass();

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
                    Controls.Add(box);
                }
            }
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
                        e.Graphics.DrawImage((Image)Properties.Resources.ResourceManager.GetObject(part.objName),
                            PartPosition(part.refX, part.refY, part.offsetX, part.offsetY, cell));
                }
            }
        }
    }
}
