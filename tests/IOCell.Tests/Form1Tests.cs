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
            Assert.Equal(new[] { new Point(27, 198), new Point(27, 575) },
                form.Controls.Find("BR", false).Select(c => c.Location).ToArray());
            Assert.Empty(form.Controls.Find("T4R", false));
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
}
