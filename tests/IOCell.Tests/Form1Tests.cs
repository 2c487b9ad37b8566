/*
 * Tests build Form1 and check what the CellPartsClass tables produce: the controls the constructor
 * places, table ids that match their indexes, bar parts that turn on and off per cell as channel
 * checkboxes change, and a paint with every part forced on. Each test makes its own form or
 * tables, so no state carries over between tests.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IOCell;
using Xunit;

public class Form1Tests
{
    [Fact]
    public void BuildingTheWindowLaysOutThePaneFromTheTables()
    {
        using (Form1 form = new Form1())
        {
            Assert.Equal(new Point(43, 462), form.Controls.Find("btn2_Clear", false).Single().Location);
            Assert.Equal("Clear", form.Controls.Find("btn2_Clear", false).Single().Text);
            Assert.IsType<Panel>(form.Controls.Find("pnl0_ModType", false).Single());
            // BR gets one checkbox per cell, added cell 1 first. The two share X and offsets, so
            // their Y values differ only by the gap between the Y_Cell1 and Y_Cell2 lines: 575 -
            // 198 = 377.
            Assert.Equal(new[] { new Point(27, 198), new Point(27, 575) },
                form.Controls.Find("BR", false).Select(c => c.Location).ToArray());
            Assert.Empty(form.Controls.Find("T4R", false));
            // This part is shown before any tick, while UsedBar1 stays hidden until some checked
            // channel uses it.
            Assert.True(form.cellParts.cellPartsArray[(int)CellPartsClass.PartNames.PN_OutputLabel].shown.get(2));
            Assert.False(form.cellParts.cellPartsArray[(int)CellPartsClass.PartNames.PN_UsedBar1].shown.get(1));
        }
    }

    [Fact]
    public void EveryTableEntryIdEqualsItsIndex()
    {
        CellPartsClass cellParts = new CellPartsClass();
        for (int i = 0; i < cellParts.refsArray.Length; i++)
            Assert.Equal(i, (int)cellParts.refsArray[i].id);
        for (int i = 0; i < cellParts.cellPartsArray.Length; i++)
            Assert.Equal(i, (int)cellParts.cellPartsArray[i].id);
    }

    static CheckBox Box(Form1 form, String name, int cell)
    {
        // Find returns matches in the order the constructor added them, cell 1 before cell 2, so
        // index cell - 1 picks that cell's box.
        return (CheckBox)form.Controls.Find(name, false)[cell - 1];
    }

    static String[] ShownBars(Form1 form, int cell)
    {
        // barN > 0 keeps only bar parts. Substring(3) drops the "PN_" of the enum name, so
        // PN_UsedBar1 becomes "UsedBar1".
        return form.cellParts.cellPartsArray.Where(p => p.barN > 0 && p.shown.get(cell))
            .Select(p => p.id.ToString().Substring(3)).ToArray();
    }

    [Fact]
    public void TickingAChannelShowsTheBarsItUsesInThatCellOnly()
    {
        using (Form1 form = new Form1())
        {
            Box(form, "BR", 1).Checked = true;
            Assert.True(form.cellParts.chkIOArray[0].isChecked.get(1));
            Assert.Equal(new[] { "UsedBar1", "UsedBar2", "UsedBar3a", "UsedBar3b1", "UsedBar3b2", "UsedBar3c" }, ShownBars(form, 1));
            Assert.Empty(ShownBars(form, 2));

            Box(form, "NTC4", 2).Checked = true;
            Assert.Equal(new[] { "UsedBar1", "UsedBar2", "UsedBar3a", "UsedBar3b2", "UsedBar3c" }, ShownBars(form, 2));

            Box(form, "NTC4", 2).Checked = false;
            Box(form, "RTD", 2).Checked = true;
            // IOChecked recomputes every bar from all channels still checked, so unticking NTC4
            // removes its bars rather than leaving them.
            Assert.DoesNotContain("UsedBar1", ShownBars(form, 2));

            Box(form, "VTH1", 1).Checked = true;
            Box(form, "VTH1", 1).Checked = false;
            Assert.Contains("UsedBar1", ShownBars(form, 1));
            Box(form, "BR", 1).Checked = false;
            Assert.Empty(ShownBars(form, 1));
        }
    }

    [Fact]
    public void PaintingWithEverythingForcedLoadsEveryPicture()
    {
        using (Form1 form = new Form1())
        using (Bitmap bitmap = new Bitmap(form.Width, form.Height))
        {
            foreach (CellPartsClass.CellPartsDef part in form.cellParts.cellPartsArray)
                part.forceShow = true;
            foreach (CellPartsClass.CellIODef io in form.cellParts.chkIOArray)
                io.forceShow = true;
            // DrawToBitmap runs OnPaint, which looks up a resource picture for every table name.
            form.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
        }
    }
}
