/*
 * Holds fixed layout tables for a cell-based panel: reference points in refsArray, visual parts
 * placed against those references in cellPartsArray, and checkbox/IO entries in chkIOArray. Parts
 * and IO entries name reference entries through Refs values and carry their own offsets. Each part
 * or IO entry also has an Active12 pair of flags that tracks a shown or checked state for slot 1
 * and slot 2 separately. The arrays are instance fields, so each CellPartsClass instance gets its
 * own copies of the definition objects. Offsets and forceShow can be changed after construction,
 * but identity fields cannot.
 */
using System;
using System.Windows.Forms;

public class CellPartsClass
{
    /// <summary>
    /// The values are declared in the same order as the refsArray entries, so a Refs value cast to
    /// int matches its array index.
    /// </summary>
    public enum Refs { RefX_Pane, RefY_Pane, RefX_Cell, RefY_Cell, RefY_Cell1, RefY_Cell2, RefY_Bar1, RefY_Bar2, RefY_Bar3, RefX_IO, RefY_T1, RefY_T2, RefY_T3 }
    /// <summary>
    /// Entries follow the Refs order exactly. Keep the two in step when adding or reordering, or
    /// any lookup by index will pick the wrong reference. The flags mark X_Pane, X_Cell and X_IO as
    /// X references. Y_CellZero, the three bars and T1 to T3 have useYCellN set.
    /// </summary>
    public RefsDef[] refsArray = new RefsDef[] {
        new RefsDef(Refs.RefX_Pane, "X_PaneZero", true,  false,   0,  0),
        new RefsDef(Refs.RefY_Pane, "Y_PaneZero", false, false,   0,  0),
        new RefsDef(Refs.RefX_Cell, "X_Cell"    , true,  false,  20, 70),
        new RefsDef(Refs.RefY_Cell, "Y_CellZero", false, true,    0,  0),
        new RefsDef(Refs.RefY_Cell1,"Y_Cell1"   , false, false,  20, 80),
        new RefsDef(Refs.RefY_Cell2,"Y_Cell2"   , false, false,  20,457),
        new RefsDef(Refs.RefY_Bar1, "Y_Bar1"    , false, true,   60, 69),
        new RefsDef(Refs.RefY_Bar2, "Y_Bar2"    , false, true,   60,162),
        new RefsDef(Refs.RefY_Bar3, "Y_Bar3"    , false, true,   60,256),
        new RefsDef(Refs.RefX_IO,   "X_IO"      , true,  false, 730,120),
        new RefsDef(Refs.RefY_T1,   "Y_T1"      , false, true,  730, 76),
        new RefsDef(Refs.RefY_T2,   "Y_T2"      , false, true,  730,176),
        new RefsDef(Refs.RefY_T3,   "Y_T3"      , false, true,  730,271) };

    /// <summary>
    /// The order matches cellPartsArray, which has 24 entries, one per value.
    /// </summary>
    public enum PartNames { PN_Base, PN_ModType, PN_lblModule, PN_btnList, PN_btnZoom, PN_OutputLabel, 
        PN_UsedBar1, PN_UsedBar2, PN_UsedBar3a, PN_UsedBar3b1, PN_UsedBar3b2, PN_UsedBar3c, PN_Dots, PN_Dots2,
        PN_btn1_Clear, PN_btn2_Clear, PN_pnl1_Cellrad, PN_pnl2_Cellrad, PN_lbl1_Cell, PN_lbl2_Cell,
        PN_lbl1_IOMax, PN_lbl2_IOMax, PN_lbl1_T1warn, PN_lbl2_T1warn}
    /// <summary>
    /// Each part names an X and a Y entry from refsArray and adds its own offsets. For example,
    /// PN_btn1_Clear pairs X_Cell (20, 70) and Y_Cell1 (20, 80) with its own offsets (23, 5).
    /// objName is not unique: UsedBar12 and UsedBarB each appear twice, so look parts up by
    /// PartNames rather than by name.
    /// </summary>
    public CellPartsDef[] cellPartsArray = new CellPartsDef[] {
        new CellPartsDef(PartNames.PN_Base,      0,0, false, "Base",        Refs.RefX_Pane, Refs.RefY_Pane,  20,  4),
        new CellPartsDef(PartNames.PN_ModType,   0,0, true,  "pnl0_ModType",Refs.RefX_Pane, Refs.RefY_Pane,   0, 16),  
        new CellPartsDef(PartNames.PN_lblModule, 0,0, true,  "lbl0_Module", Refs.RefX_Pane, Refs.RefY_Pane, 550, 18),
        new CellPartsDef(PartNames.PN_btnList,   0,0, true,  "btn0_List",   Refs.RefX_Pane, Refs.RefY_Pane, 730,  5),
        new CellPartsDef(PartNames.PN_btnZoom,   0,0, true,  "btn0_Zoom",   Refs.RefX_Pane, Refs.RefY_Pane, 794,  5),
        new CellPartsDef(PartNames.PN_OutputLabel,  0,0, false, "OutLabel",    Refs.RefX_Cell, Refs.RefY_Cell,   479, 33),
        new CellPartsDef(PartNames.PN_UsedBar1,  1,1, false, "UsedBar12", Refs.RefX_Cell, Refs.RefY_Bar1,   2, 0),
        new CellPartsDef(PartNames.PN_UsedBar2,  2,1, false, "UsedBar12", Refs.RefX_Cell, Refs.RefY_Bar2,   2, 0),
        new CellPartsDef(PartNames.PN_UsedBar3a, 3,1, false, "UsedBarA",  Refs.RefX_Cell, Refs.RefY_Bar3,   2, 0),
        new CellPartsDef(PartNames.PN_UsedBar3b1,3,2, false, "UsedBarB",  Refs.RefX_Cell, Refs.RefY_Bar3,  37, 0),
        new CellPartsDef(PartNames.PN_UsedBar3b2,3,3, false, "UsedBarB",  Refs.RefX_Cell, Refs.RefY_Bar3,  75, 0),
        new CellPartsDef(PartNames.PN_UsedBar3c, 3,1, false, "UsedBar3C", Refs.RefX_Cell, Refs.RefY_Bar3, 114, 0),
        new CellPartsDef(PartNames.PN_Dots,   0,0, false, "Dots",   Refs.RefX_Cell, Refs.RefY_Bar1,   10, 8),
        new CellPartsDef(PartNames.PN_Dots2,  0,0, false, "Dots2",  Refs.RefX_Cell, Refs.RefY_Bar1,   87, 8),
        new CellPartsDef(PartNames.PN_btn1_Clear, 0,0, true, "btn1_Clear",  Refs.RefX_Cell, Refs.RefY_Cell1,  23, 5),
        new CellPartsDef(PartNames.PN_btn2_Clear, 0,0, true, "btn2_Clear",  Refs.RefX_Cell, Refs.RefY_Cell2,  23, 5),
        new CellPartsDef(PartNames.PN_pnl1_Cellrad,0,0, true, "pnl1_Cellrad",Refs.RefX_Cell, Refs.RefY_Cell1, 120, 5),
        new CellPartsDef(PartNames.PN_pnl2_Cellrad,0,0, true, "pnl2_Cellrad",Refs.RefX_Cell, Refs.RefY_Cell2, 120, 3),
        new CellPartsDef(PartNames.PN_lbl1_Cell,   0,0, true, "lbl1_Cell",  Refs.RefX_Cell, Refs.RefY_Cell1, 508,  6),
        new CellPartsDef(PartNames.PN_lbl2_Cell,   0,0, true, "lbl2_Cell",  Refs.RefX_Cell, Refs.RefY_Cell2, 508,  6),
        new CellPartsDef(PartNames.PN_lbl1_IOMax,   0,0, true, "lbl1_IOMax",  Refs.RefX_Cell, Refs.RefY_Cell1, 400,117),
        new CellPartsDef(PartNames.PN_lbl2_IOMax,   0,0, true, "lbl2_IOMax",  Refs.RefX_Cell, Refs.RefY_Cell2, 400, 117),
        new CellPartsDef(PartNames.PN_lbl1_T1warn,   0,0, true, "lbl1_T1warn",  Refs.RefX_Cell, Refs.RefY_Cell1, 900, 143),
        new CellPartsDef(PartNames.PN_lbl2_T1warn,   0,0, true, "lbl2_T1warn",  Refs.RefX_Cell, Refs.RefY_Cell2, 900, 143)
};

    /// <summary>
    /// Describes one reference point. id, refname and the two flags are fixed once constructed. The
    /// offsets and forceShow stay writable so layout can be adjusted at run time.
    /// </summary>
    public class RefsDef
    {
        public Refs id { get; private set; }
        public String refname { get; private set; }
        public bool isXref { get; private set; }
        /// <summary>
        /// Set only on Y references in the shown table; none of the X references has it.
        /// </summary>
        public bool useYCellN { get; private set; }
        public int offsetX { get; set; }
        public int offsetY { get; set; }
        public bool forceShow { get; set; }
        public RefsDef(Refs i, String n, bool isX, bool useY, int oX, int oY)
        {
            id = i;
            refname = n;
            isXref = isX;
            useYCellN = useY;
            offsetX = oX;
            offsetY = oY;
            forceShow = false;
        }
    }

    /// <summary>
    /// Stores two booleans for the two cell slots. Slot 1 is selected only by id 1, and every other
    /// id, including 0, 2 or negatives, reads and writes slot 2.
    /// </summary>
    public class Active12 {

        bool isactive1, isactive2;
        /// <summary>
        /// Returns the first flag for id 1 and the second flag for any other value, so an
        /// out-of-range id never throws.
        /// </summary>
        public bool get(int id)
        {
            if (id == 1)
                return isactive1;
            return isactive2;
        }

        /// <summary>
        /// Uses the same id rule as get: set(1, x) changes slot 1, while set(0, x) or set(7, x)
        /// both change slot 2.
        /// </summary>
        public void set (int id, bool state)
        {
            if (id == 1)
                isactive1 = state;
            else
                isactive2 = state;
        }

        /// <summary>
        /// Resets both slots at once. The constructors call this to start every shown and isChecked
        /// flag as false.
        /// </summary>
        public void clear12 ()
        {
            isactive1 = isactive2 = false;
        }
        public void set12()
        {
            isactive1 = isactive2 = true;
        }

    };

 
    /// <summary>
    /// One placeable part. barN is 0 for parts that are not usage bars. Bars 1 and 2 each have a
    /// single part, while bar 3 is split into subBarN 1, 2, 3 and a second subBarN 1 piece
    /// (UsedBar3c).
    /// </summary>
    public class CellPartsDef
    {
        /// <summary>
        /// Per-slot visibility, created fresh for each part so parts never share flag state.
        /// </summary>
        public Active12 shown;
        public PartNames id { get; private set; }
        public int barN { get; private set; }
        public int subBarN { get; private set; }
        /// <summary>
        /// Of the pane-level parts, only pnl0_ModType, lbl0_Module, btn0_List and btn0_Zoom have
        /// this set. Base is the only pane-level part without it.
        /// </summary>
        public bool isCellWidget { get; private set; } // Vs the whole pane
        public String objName { get; private set; }
        public Refs refX { get; private set; }
        public Refs refY { get; private set; }
        public int offsetX { get; set; }
        public int offsetY { get; set; }
        public bool forceShow { get; set; }
        public CellPartsDef(PartNames i, int bN, int sbN, bool isCW, String oname, Refs rX, Refs rY, int oX, int oY)
        {
            id = i;
            barN = bN;
            subBarN = sbN;
            isCellWidget = isCW;
            objName = oname;
            refX = rX;
            refY = rY;
            offsetX = oX;
            offsetY = oY;
            forceShow = false;
            shown = new Active12();
            shown.clear12();
        }
    };

    /// <summary>
    /// One checkbox plus its IO element. It holds only a Y reference, so horizontal placement comes
    /// entirely from chkOffsetX and ioOffsetX.
    /// </summary>
    public class CellIODef
    {
        /// <summary>
        /// Per-slot checked state, allocated per entry and cleared in the constructor.
        /// </summary>
        public Active12 isChecked;
        public String chkBoxName { get; private set; }
        public bool showWS { get; private set; }
        public bool showFA { get; private set; }
        public bool showLM { get; private set; }
        public bool isOutput { get; private set; }
        /// <summary>
        /// uses1 to uses3 hold free-form strings, one per bar. The tables leave a field empty where
        /// the entry lists nothing for that bar.
        /// </summary>
        public String uses1 { get; private set; }
        public String uses2 { get; private set; }
        public String uses3 { get; private set; }
        /// <summary>
        /// Not unique: VTHin, Vin and Cin are each shared by several entries, so code matching on
        /// ioName can hit more than one checkbox.
        /// </summary>
        public String ioName { get; private set; }
        public Refs refY { get; private set; }
        /// <summary>
        /// These offsets and ioOffsetX/ioOffsetY are public setters and can be changed after
        /// construction.
        /// </summary>
        public int chkOffsetX { get; set; }
        public int chkOffsetY { get; set; }
        public int ioOffsetX { get; set; }
        public int ioOffsetY { get; set; }
        public bool forceShow { get; set; }
        public CellIODef(String n, bool sws, bool sfa, bool slm, bool isout,
            String u1, String u2, String u3, String ios, Refs rY, int cX, int cY, int ioX, int ioY)
        {
            chkBoxName = n;
            showWS = sws;
            showFA = sfa;
            showLM = slm;
            isOutput = isout;
            uses1 = u1;
            uses2 = u2;
            uses3 = u3;
            ioName = ios;
            refY = rY;
            chkOffsetX = cX;
            chkOffsetY = cY;
            ioOffsetX = ioX;
            ioOffsetY = ioY;
            isChecked = new Active12();
            isChecked.clear12();
            forceShow = false;
        }
    };
    /// <summary>
    /// There are 22 entries. Only Vout, Cout and PWMout set isOutput. LblNTC, T4R and DualNTC have
    /// showWS false, unlike all the others. Entries sharing a refY are laid out along X by
    /// chkOffsetX, as in VTH1, V1 and C1 at 280, 320 and 358 on Y_T1.
    /// </summary>
    public CellIODef[] chkIOArray = new CellIODef[] {
        new CellIODef("BR",    true,  false,  true,  false, "1 1", "2 1", "3 1:2:3", "BRin",     Refs.RefY_T1,   7,118,   0,-24),
        new CellIODef("NTC3",  true,  false,  true,  false, "1a 1","2a 1","3a 1:2",  "NTC3in",   Refs.RefY_T1,  45,261,   0,  0),
        new CellIODef("NTC4",  true,  false,  false, false, "1b 1","2b 1","3b 1:3",  "NTC4in",   Refs.RefY_T1,  84,278,  -3,-17),
        new CellIODef("LblNTC",false, false,  false, false, "",     "",    "",       "NTCInfo",  Refs.RefY_T1, 999,263, 280, 30),
        new CellIODef("POT2",  true , false,  true,  false, "1a 1", "2 1", "",       "POT2in",   Refs.RefY_T1, 122,167,  -4, -1),
        new CellIODef("RTD",   true,  false,  true,  false, "",     "2 1", "3 1:2:3","RTDin",    Refs.RefY_T2, 202,215,   0,-28),
        new CellIODef("T4R",   false, false,  false, false, "",     "",     "",      "T4R",      Refs.RefY_T3, 999,300, -48, 43),
        new CellIODef("TC",    true,  false,  true,  false, "",     "2 1", "3 1:2:3","TCin",     Refs.RefY_T2, 241,215,   0,  0),
        new CellIODef("VTH1",  true,  false,  false, false, "1 1", "",     "",       "VTHin",    Refs.RefY_T1, 280, 73,   0,-34),
        new CellIODef("VTH2",  true,  false,  false, false, "",     "2 1", "",      "VTHin",    Refs.RefY_T2, 280,167,   0,-34),
        new CellIODef("VTH3",  true,  false,  false, false, "",     "",     "3 1:2:3","VTHin",    Refs.RefY_T3, 280,261,   0,-35),
        new CellIODef("V1",    true,  false,  true,  false, "1 1", "",    "",       "Vin",      Refs.RefY_T1, 320, 73,   0,-45),
        new CellIODef("V2",    true,  false,  false, false, "",     "2 1", "",       "Vin",      Refs.RefY_T2, 320,167,   0,-45),
        new CellIODef("V3",    true,  true,   false, false, "",     "",     "3 1:2:3","Vin",      Refs.RefY_T3, 320,261,   0,-45),
        new CellIODef("C1",    true,  false,  true,  false, "1 1",  "",    "",       "Cin",      Refs.RefY_T1, 358, 73,   0,-35),
        new CellIODef("C3",    true,  true,   false, false, "",     "",     "3 1:2:3","Cin",      Refs.RefY_T3, 358,261,   0,-35),
        new CellIODef("PWMin", true,  true,   true,  false, "",     "2 1", "",       "PWMin",    Refs.RefY_T2, 400,167,   0,-56),
        new CellIODef("TACH",  true,  true,   true,  false, "",     "2 1", "",       "TACHin",   Refs.RefY_T2, 437,167,   0,-34),
        new CellIODef("Vout",  true,  true,   false, true,  "1 1" , "",    "",       "Vout",     Refs.RefY_T1, 474, 73,   0,-35),
        new CellIODef("Cout",  true,  true,   false, true,  "1 1",  "",    "",       "Cout",     Refs.RefY_T1, 516, 73,   0,-35),
        new CellIODef("PWMout",true,  true,   false, true,  "1 1",  "",    "",       "PWMout",   Refs.RefY_T1, 555, 73,   0,-52),
        new CellIODef("DualNTC",false,false,  true,  false, "1 1" , "2 1", "3 1:2:3","NTC3Wire", Refs.RefY_T1, 468,256,  -2,-2)
    }; 
};
