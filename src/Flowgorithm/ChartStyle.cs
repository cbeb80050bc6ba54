/*
 * Describes how each kind of flowchart statement is drawn. A chart style maps statement names such
 * as Start, If or Read to a shape config that holds a shape type, a Terse or Verbose caption and a
 * save flag. Loading a style from INI text or a file resets it to built-in defaults, then overlays
 * one entry per non-Main section. Saving writes the Main metadata and each entry whose save flag
 * is set, spelling shapes by display name so a later load maps them back. A style list keys styles
 * by Code and falls back to its first style for an unknown code.
 */
using System;
using System.IO;

namespace Flowgorithm {

/// <summary>
/// Drawing settings for one statement kind. Every constructor except the copy constructor sets
/// SaveToFile to true, and any caption not given defaults to "Terse".
/// </summary>
internal class ChartShapeConfig
{
    public Flowchart.ShapeType Type;
    public string Caption;
    public bool SaveToFile;

    public bool IsDescriptive
    {
        // True only when Caption matches "verbose" through ASCII.EqualsNoCase, so the default
        // "Terse" and any other caption give false.
        get { return ASCII.EqualsNoCase(Caption, "verbose"); }
    }

    public ChartShapeConfig() {
        Type = Flowchart.ShapeType.Rectangle;
        Caption = "Terse";
        SaveToFile = true;
    }
    public ChartShapeConfig(Flowchart.ShapeType type) {
        Type = type;
        Caption = "Terse";
        SaveToFile = true;
    }
    /// <summary>
    /// Copies all three fields, including SaveToFile, unlike ChartStyle.Copy, which rebuilds
    /// entries through the type-and-caption constructor.
    /// </summary>
    public ChartShapeConfig(ChartShapeConfig original) {
        Type = original.Type;
        Caption = original.Caption;
        SaveToFile = original.SaveToFile;
    }
    public ChartShapeConfig(Flowchart.ShapeType type, string caption) {
        Type = type;
        Caption = caption;
        SaveToFile = true;
    }
    /// <summary>
    /// The name goes through nameToShapeType, so a name that is not listed there quietly becomes a
    /// Rectangle.
    /// </summary>
    public ChartShapeConfig(string name, string caption, bool save) {
        Type = nameToShapeType(name);
        Caption = caption;
        SaveToFile = save;
    }
    public ChartShapeConfig(string name, string caption) {
        Type = nameToShapeType(name);
        Caption = caption;
        SaveToFile = true;
    }
    /// <summary>
    /// The display spelling of Type, which copyTo writes as the saved Shape value.
    /// </summary>
    public string Name {
        get { return shapeTypeToString(Type); }
    }
    private Flowchart.ShapeType nameToShapeType(string name) {
        // The name is lowercased before matching, so "Stop Sign" and "stop sign" both give
        // StopSign, and any unlisted text falls through to Rectangle.
        switch (ASCII.LCase(name)) {
            case "stadium" : return Flowchart.ShapeType.Stadium;
            case "limit" : return Flowchart.ShapeType.Limit;
            case "limit flipped" : return Flowchart.ShapeType.LimitFlipped;
            case "hexagon" : return Flowchart.ShapeType.Hexagon;
            case "diamond" : return Flowchart.ShapeType.Diamond;
            case "call" : return Flowchart.ShapeType.Call;
            case "rectangle" : return Flowchart.ShapeType.Rectangle;
            case "storage" : return Flowchart.ShapeType.Storage;
            case "rhomboid" : return Flowchart.ShapeType.Rhomboid;
            case "rhomboid flipped" : return Flowchart.ShapeType.RhomboidFlipped;
            case "sdl send" : return Flowchart.ShapeType.SDLSend;
            case "sdl receive" : return Flowchart.ShapeType.SDLReceive;
            case "sdl start" : return Flowchart.ShapeType.SDLStart;
            case "sdl request" : return Flowchart.ShapeType.SDLRequest;
            case "display" : return Flowchart.ShapeType.Display;
            case "keyboard" : return Flowchart.ShapeType.Keyboard;
            case "comment" : return Flowchart.ShapeType.Comment;
            case "trapezoid" : return Flowchart.ShapeType.Trapezoid;
            case "trapezoid flipped" : return Flowchart.ShapeType.TrapezoidFlipped;
            case "delay" : return Flowchart.ShapeType.Delay;
            case "octagon" : return Flowchart.ShapeType.Octagon;
            case "card" : return Flowchart.ShapeType.Card;
            // The saved spelling "page" differs from the enum name PageFold and must stay paired
            // with the "Page" string in shapeTypeToString.
            case "page" : return Flowchart.ShapeType.PageFold;
            case "page flipped" : return Flowchart.ShapeType.PageFoldFlipped;
            case "stop sign" : return Flowchart.ShapeType.StopSign;
            case "arrow duel" : return Flowchart.ShapeType.ArrowDuel;
            case "crayon" : return Flowchart.ShapeType.Crayon;
            case "eraser" : return Flowchart.ShapeType.Eraser;
            case "forward" : return Flowchart.ShapeType.Forward;
            case "direct access" : return Flowchart.ShapeType.DirectAccess;
            case "stored data" : return Flowchart.ShapeType.StoredData;
            case "open" : return Flowchart.ShapeType.Open;
            case "close" : return Flowchart.ShapeType.Close;
            case "chat left" : return Flowchart.ShapeType.ChatLeft;
            case "chat right" : return Flowchart.ShapeType.ChatRight;
            case "home" : return Flowchart.ShapeType.Home;
            case "circle icon" : return Flowchart.ShapeType.CircleIcon;
            case "square icon" : return Flowchart.ShapeType.SquareIcon;
            case "diamond icon" : return Flowchart.ShapeType.DiamondIcon;
            case "folder" : return Flowchart.ShapeType.Folder;

            default : return Flowchart.ShapeType.Rectangle;
        }
    }
    /// <summary>
    /// Inverse of nameToShapeType: each string here, once lowercased, matches a case above, so a
    /// saved Shape reads back as the same type. When adding a shape, keep both switches in step.
    /// </summary>
    private string shapeTypeToString(Flowchart.ShapeType type) {
        switch (type) {
            case Flowchart.ShapeType.Stadium : return "Stadium";
            case Flowchart.ShapeType.Limit : return "Limit";
            case Flowchart.ShapeType.LimitFlipped : return "Limit Flipped";
            case Flowchart.ShapeType.Hexagon : return "Hexagon";
            case Flowchart.ShapeType.Diamond : return "Diamond";
            case Flowchart.ShapeType.Call : return "Call";
            case Flowchart.ShapeType.Rectangle : return "Rectangle";
            case Flowchart.ShapeType.Storage : return "Storage";
            case Flowchart.ShapeType.Rhomboid : return "Rhomboid";
            case Flowchart.ShapeType.RhomboidFlipped : return "Rhomboid Flipped";
            case Flowchart.ShapeType.SDLSend : return "SDL Send";
            case Flowchart.ShapeType.SDLReceive : return "SDL Receive";
            case Flowchart.ShapeType.SDLStart : return "SDL Start";
            case Flowchart.ShapeType.SDLRequest : return "SDL Request";
            case Flowchart.ShapeType.Display : return "Display";
            case Flowchart.ShapeType.Keyboard : return "Keyboard";
            case Flowchart.ShapeType.Comment : return "Comment";
            case Flowchart.ShapeType.Trapezoid : return "Trapezoid";
            case Flowchart.ShapeType.TrapezoidFlipped : return "Trapezoid Flipped";
            case Flowchart.ShapeType.Delay : return "Delay";
            case Flowchart.ShapeType.Octagon : return "Octagon";
            case Flowchart.ShapeType.Card : return "Card";
            case Flowchart.ShapeType.PageFold : return "Page";
            case Flowchart.ShapeType.PageFoldFlipped : return "Page Flipped";
            case Flowchart.ShapeType.StopSign : return "Stop Sign";
            case Flowchart.ShapeType.ArrowDuel : return "Arrow Duel";
            case Flowchart.ShapeType.Crayon : return "Crayon";
            case Flowchart.ShapeType.Eraser : return "Eraser";
            case Flowchart.ShapeType.Forward : return "Forward";
            case Flowchart.ShapeType.DirectAccess : return "Direct Access";
            case Flowchart.ShapeType.StoredData : return "Stored Data";
            case Flowchart.ShapeType.Open : return "Open";
            case Flowchart.ShapeType.Close : return "Close";
            case Flowchart.ShapeType.ChatLeft : return "Chat Left";
            case Flowchart.ShapeType.ChatRight : return "Chat Right";
            case Flowchart.ShapeType.Home : return "Home";
            case Flowchart.ShapeType.CircleIcon : return "Circle Icon";
            case Flowchart.ShapeType.SquareIcon : return "Square Icon";
            case Flowchart.ShapeType.DiamondIcon : return "Diamond Icon";
            case Flowchart.ShapeType.Folder : return "Folder";

            // An enum value without a case is saved as "Rectangle" and so loads back as Rectangle.
            default : return "Rectangle";
        }
    }
}
/// <summary>
/// A named list of ChartShapeConfig entries keyed by statement name, plus metadata read from and
/// written to the INI Main section.
/// </summary>
internal class ChartStyle : Flowchart.NamedList {
    /// <summary>
    /// The key under which ChartStyleList.Add stores this style. It is read from Main when loading,
    /// but copyTo does not write it.
    /// </summary>
    public string Code;
    public string Name;
    public string About;
    public string Author;
    public string Date;

    public ChartStyle() {
        Clear();
    }
    public ChartStyle(string iniText) {
        LoadINI(new StringReader(iniText));
    }
    /// <summary>
    /// Code is assigned after LoadINI, so the passed code replaces any Code read from the Main
    /// section.
    /// </summary>
    public ChartStyle(string code, byte [] iniText) {
        LoadINI(new StringReader(System.Text.Encoding.UTF8.GetString(iniText)));
        Code = code;
    }
    public ChartStyle(byte [] iniText) {
        LoadINI(new StringReader(System.Text.Encoding.UTF8.GetString(iniText)));
    }
    /// <summary>
    /// Code is blanked so the copy does not share the original's key when added to a
    /// ChartStyleList.
    /// </summary>
    public ChartStyle(ChartStyle original) {
        Copy(original);
        Code = "";
    }
    /// <summary>
    /// Code is not copied and the list is not cleared before adding. Each entry is rebuilt from its
    /// type and caption, so SaveToFile becomes true for every copied entry.
    /// </summary>
    public void Copy(ChartStyle original) {
        Name = original.Name;
        Author = original.Author;
        About = original.About;
        Date = original.Date;
        for (int i=0; i<original.Count; i++) {
            Add(original.NameAt(i), new ChartShapeConfig(original[i].Type, original[i].Caption));
        }
    }
    /// <summary>
    /// Returns a new Rectangle/Terse config on each call instead of a shared object.
    /// </summary>
    public override System.Object NotFound(string name) {
        return new ChartShapeConfig();
    }
    /// <summary>
    /// The `as` cast yields null if the stored object is not a ChartShapeConfig.
    /// </summary>
    public new ChartShapeConfig this[int index] {
        get { return base[index] as ChartShapeConfig; }
        set { base[index] = value; }
    }
    public new ChartShapeConfig this[string name] {
        get { return base[name] as ChartShapeConfig; }
        set { base[name] = value; }
    }
    /// <summary>
    /// Builds one pair per entry, in list order, mapping the statement name to its shape type.
    /// </summary>
    public Flowchart.Page.ShapeTypeList GenerateShapeList() {
        Flowchart.Page.ShapeTypeList List = new Flowchart.Page.ShapeTypeList();
        for (int i=0; i<Count; i++) {
            List.Add(NameAt(i), this[i].Type);
        }
        return List;
    }
    /// <summary>
    /// Returns false when SettingsManager cannot load the path. In that case copyFrom is skipped
    /// and the style keeps its current contents.
    /// </summary>
    public bool LoadINI(string path) {
        SettingsManager ini = new SettingsManager();
        bool success = true;
        if (ini.LoadINI(path, true)) {
            copyFrom(ini);
        }
        else {
            success = false;
        }
        return success;
    }
    /// <summary>
    /// The result of ini.LoadINI is not checked, so copyFrom always runs and a failed read still
    /// resets the style through Clear.
    /// </summary>
    public void LoadINI(System.IO.TextReader reader) {
        SettingsManager ini = new SettingsManager();
        ini.LoadINI(reader, true);
        copyFrom(ini);
    }
    private void copyFrom(SettingsManager ini) {
            // Clearing first drops entries from an earlier load and recreates every default name
            // before the sections overlay them.
            Clear();
            Code = ini.Get("Main", "Code", "");
            Name = ini.Get("Main", "Name", "");
            Author = ini.Get("Main", "Author", "");
            About = ini.Get("Main", "About", "");
            Date = ini.Get("Main", "Date", "");
            for (int i=0; i<ini.Count; i++) {
                // Section names are compared in lowercase, so "Main" or "MAIN" is skipped. Any
                // other section replaces or adds an entry; for example, [If] with Shape=Diamond
                // and Caption=Verbose replaces If's Rectangle default.
                if (ini[i].Name.ToLower() != "main")
                    this[ini[i].Name] = new ChartShapeConfig(ini[i]["Shape"].Text, ini[i]["Caption"].Text);
            }
            populateMissingShapes();
    }
    private void populateMissingShapes() {
        // used for backwards compatibility for new shapes added
        addIfMissing("Breakpoint", "Stop Sign", "Terse", true);
        addIfMissing("Comment", "Comment", "Terse", true);
        addIfMissing("Forward", "Pencil", "Verbose", true);
        addIfMissing("Turn", "Arrow Duel", "Verbose", true);
        addIfMissing("Home", "Home", "Terse", true);
        addIfMissing("Clear", "Eraser", "Terse", true);
        addIfMissing("Open", "Open", "Verbose", true);
        addIfMissing("Close", "Close", "Verbose", true);
        addIfMissing("Read", "Stored Data", "Verbose", true);
        addIfMissing("Write", "Stored Data", "Verbose", true);
        addIfMissing("Pen", "Crayon", "Verbose", true);
    }
    /// <summary>
    /// The Contains guard keeps any entry already loaded from a file, so only absent names get
    /// these shapes.
    /// </summary>
    private void addIfMissing(string name, string shape, string caption, bool saveFile) {
        if (!Contains(name))
            this[name] = new ChartShapeConfig(shape, caption, saveFile);
    }
    private void copyTo(SettingsManager ini) {
        ini["Main"]["Name"].Text = Name;
        ini["Main"]["Author"].Text = Author;
        ini["Main"]["About"].Text = About;
        // Date is always stamped with the current time rather than the Date field, and Version is
        // fixed at "4.0".
        ini["Main"]["Date"].Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
        ini["Main"]["Version"].Text = "4.0";
        for (int i=0; i<Count; i++) {
            // Entries with SaveToFile false are left out of the file, so after a reload those
            // names return only through the defaults.
            if (this[i].SaveToFile) {
                SettingsManager.Section section = new SettingsManager.Section(NameAt(i));
                // The shape is written by display name, for example StopSign as "Stop Sign", which
                // nameToShapeType lowercases back to StopSign.
                section["Shape"].Text = this[i].Name;
                section["Caption"].Text = this[i].Caption;
                ini.Add(section);
            }
        }
    }
    public void SaveINI(string path) {
        SettingsManager ini = new SettingsManager();
        copyTo(ini);
        ini.SaveINI(path);
    }
    /// <summary>
    /// Resets the metadata to empty strings and gives the eleven core statements a Rectangle/Terse
    /// config. populateMissingShapes then adds the eleven newer statements with their own shapes
    /// and captions.
    /// </summary>
    public override void Clear() {
        base.Clear();

        Code = "";
        Name = "";
        About = "";
        Author = "";
        Date = "";

        this["Start"] = new ChartShapeConfig();
        this["End"] = new ChartShapeConfig();
        this["Input"] = new ChartShapeConfig();
        this["Output"] = new ChartShapeConfig();
        this["Declare"] = new ChartShapeConfig();
        this["Assign"] = new ChartShapeConfig();
        this["Call"] = new ChartShapeConfig();
        this["If"] = new ChartShapeConfig();
        this["While"] = new ChartShapeConfig();
        this["For"] = new ChartShapeConfig();
        this["Do"] = new ChartShapeConfig();

        populateMissingShapes();
    }
}
/// <summary>
/// Holds chart styles keyed by their Code.
/// </summary>
internal class ChartStyleList : Flowchart.NamedList {
    /// <summary>
    /// An unknown code gives the first style in the list when there is one, otherwise a freshly
    /// cleared default style.
    /// </summary>
    public override System.Object NotFound(string name) {
        if (Count >= 1)
            return base[0];
        return new ChartStyle();
    }
    public int Add(ChartStyle config) {
        // The style is keyed by its Code, which is blank for styles made with the copy
        // constructor.
        return this.Add(config.Code, config);
    }
    public int Add(byte [] iniText) {
        // Parses the bytes as UTF-8 INI text, so the key is the Code found in the Main section.
        return Add(new ChartStyle(iniText));
    }

    public new ChartStyle this[int index] {
        get { return base[index] as ChartStyle; }
        set { base[index] = value; }
    }
    public new ChartStyle this[string name] {
        get { return base[name] as ChartStyle; }
        set { base[name] = value; }
    }
}
}
