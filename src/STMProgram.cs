/*
 * Converts program statements to and from XML node lists, where the file version chosen decides
 * which node names and attributes are written. Statements that a given version cannot hold are
 * written either as a bare node or as a Comment node carrying the statement's ToString text. toXML
 * walks statement trees recursively and fromXML rebuilds them from nodes, matching node names in
 * lowercase. The rest covers the click hit-testing and execution result types, plus the Read, Turn
 * and WhileLoop statements. Each of those parses its text in a property setter, reports incomplete
 * or syntax status in Initialize and, where Evaluate is shown, works through named environment
 * streams.
 */
using System;
using System.Drawing;
using System.Linq;
namespace Flowgorithm;

internal static partial class Stm
{
    internal partial class Program : Flowchart.Page
    {
        /// <summary>
        /// Returns a list rather than one node because one statement can expand to several nodes or
        /// to none. A Block is flattened into its children, and a Declare under versions 1.0 and
        /// 2.0 gives one node per declared name. An ID with no case here yields an empty list. Loop
        /// and branch bodies recurse with the same version, so a nested statement is downgraded by
        /// the same rules as a top-level one.
        /// </summary>
        private SimpleXML.NodeList toXML(Stm.Statement item, Stm.FileVersion version)
        {
            SimpleXML.NodeList list = new SimpleXML.NodeList();

            // A statement ID that is not listed falls through the switch and leaves the list
            // empty, so it is silently left out of the output.
            switch (item.ID)
            {
                case ID.Assign:
                    Stm.Assign a = item as Stm.Assign;
                    SimpleXML.Node na = new SimpleXML.Node("Assign");
                    na.Attributes.Add("Variable", a.VariableText);
                    na.Attributes.Add("Expression", a.ExpressionText);
                    list.Add(na);

                    break;

                case ID.Block:
                    Stm.Block b = item as Stm.Block;

                    // The new list replaces the empty one, so a Block writes no wrapper node of
                    // its own and its children sit directly in the parent's node list.
                    list = toXMLBlock(b, version);
                    break;

                case ID.Call:
                    Stm.Call y = item as Stm.Call;
                    SimpleXML.Node nz = new SimpleXML.Node("Call");
                    nz.Attributes.Add("Expression", y.CallText);
                    list.Add(nz);

                    break;

                case ID.Comment:
                    Stm.Comment c = item as Stm.Comment;
                    SimpleXML.Node nc = new SimpleXML.Node("Comment");
                    nc.Attributes.Add("Text", c.Text);
                    list.Add(nc);

                    break;

                case ID.Declare:
                    Stm.Declare d = item as Stm.Declare;
                    SimpleXML.Node nd;
                    // The Declare layout depends on the version. Version 1.0 writes one node per
                    // name with a combined "Variables" text from DeclareText(i). Version 2.0
                    // writes one node per name with separate Name, Array and Size attributes.
                    // Later versions write a single node using NameText. For example, names a and
                    // b under 2.0 give two Declare nodes, each with the same Type, Array and Size.
                    switch (version)
                    {
                        case Stm.FileVersion.Version_1_0:
                            for (int i = 0; i < d.Names.Count; i++)
                            {
                                nd = new SimpleXML.Node("Declare");
                                nd.Attributes.Add("Variables", d.DeclareText(i));
                                nd.Attributes.Add("Type", typeToName(d.Type));
                                list.Add(nd);
                            }

                            break;

                        case Stm.FileVersion.Version_2_0:
                            for (int i = 0; i < d.Names.Count; i++)
                            {
                                nd = new SimpleXML.Node("Declare");
                                nd.Attributes.Add("Name", d.Names[i]);
                                nd.Attributes.Add("Type", typeToName(d.Type));
                                // bool.ToString yields "True" or "False", which toBoolean and
                                // similar case-insensitive reads accept.
                                nd.Attributes.Add("Array", d.IsArray.ToString());
                                nd.Attributes.Add("Size", d.SizeText);
                                list.Add(nd);
                            }

                            break;

                        default:
                            nd = new SimpleXML.Node("Declare");
                            nd.Attributes.Add("Name", d.NameText);
                            nd.Attributes.Add("Type", typeToName(d.Type));
                            nd.Attributes.Add("Array", d.IsArray.ToString());
                            nd.Attributes.Add("Size", d.SizeText);
                            list.Add(nd);

                            break;
                    }

                    break;

                case ID.Do:
                    DoLoop e = item as DoLoop;
                    SimpleXML.Node ne = new SimpleXML.Node("Do");
                    ne.Attributes.Add("Expression", e.ExpressionText);
                    // Body statements become direct child nodes of the Do node with no wrapper
                    // element, which is why fromXML reads loop bodies straight from node.Nodes.
                    for (int i = 0; i < e.Body.Count; i++)
                        ne.Nodes.Append(toXML(e.Body[i], version));
                    list.Add(ne);

                    break;

                case ID.For:
                    ForLoop f = item as ForLoop;
                    SimpleXML.Node nf = new SimpleXML.Node("For");
                    nf.Attributes.Add("Variable", f.Variable);
                    nf.Attributes.Add("Start", f.StartExpressionText);
                    nf.Attributes.Add("End", f.EndExpressionText);
                    // Only Increasing writes "inc"; any other direction writes "dec". When reading
                    // back, fromXML maps "dec" to Decreasing and anything else to Increasing.
                    nf.Attributes.Add("Direction", f.Direction == LoopDirection.Increasing ? "inc" : "dec");
                    nf.Attributes.Add("Step", f.StepExpressionText);
                    for (int i = 0; i < f.Body.Count; i++)
                        nf.Nodes.Append(toXML(f.Body[i], version));
                    list.Add(nf);

                    break;

                case ID.If:
                    Stm.IfBranch g = item as Stm.IfBranch;
                    SimpleXML.Node ng = new SimpleXML.Node("If");
                    // Then and Else are always created and added, even for empty branches, because
                    // fromXML looks both children up by name when it rebuilds an If.
                    SimpleXML.Node then = new SimpleXML.Node("Then");
                    SimpleXML.Node els = new SimpleXML.Node("Else");
                    for (int i = 0; i < g.TrueBlock.Count; i++)
                        then.Nodes.Append(toXML(g.TrueBlock[i], version));
                    for (int i = 0; i < g.FalseBlock.Count; i++)
                        els.Nodes.Append(toXML(g.FalseBlock[i], version));
                    ng.Attributes.Add("Expression", g.ExpressionText);
                    ng.Nodes.Add(then);
                    ng.Nodes.Add(els);
                    list.Add(ng);
                    break;

                case ID.Input:
                    Stm.Input h = item as Stm.Input;
                    SimpleXML.Node nh1 = new SimpleXML.Node("Input");
                    nh1.Attributes.Add("Variable", h.VariableText);
                    list.Add(nh1);

                    break;

                case ID.Output:
                    Stm.Output i1 = item as Stm.Output;
                    SimpleXML.Node ni = new SimpleXML.Node("Output");
                    ni.Attributes.Add("Expression", i1.ExpressionText);
                    // The Newline attribute is written only for versions after 2.6. fromXML treats
                    // a missing attribute as "True", so output read from older files keeps its
                    // line break.
                    switch (version)
                    {
                        case Stm.FileVersion.Version_1_0:
                        case Stm.FileVersion.Version_2_0:
                        case Stm.FileVersion.Version_2_6:
                            break;

                        default:
                            ni.Attributes.Add("Newline", i1.Newline.ToString());
                            break;
                    }
                    list.Add(ni);

                    break;

                case ID.While:
                    Stm.WhileLoop j = item as Stm.WhileLoop;
                    SimpleXML.Node nj = new SimpleXML.Node("While");
                    nj.Attributes.Add("Expression", j.ExpressionText);
                    for (int i = 0; i < j.Body.Count; i++)
                        nj.Nodes.Append(toXML(j.Body[i], version));
                    list.Add(nj);

                    break;

                case ID.Breakpoint:
                    // From version 3.0 on, the condition and the always flag are stored. Before
                    // that, only an empty Breakpoint node is written. On reading it back, the
                    // missing "always" attribute defaults to "True".
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        SimpleXML.Node n30 = new SimpleXML.Node("Breakpoint");
                        Stm.Breakpoint bk = item as Stm.Breakpoint;
                        n30.Attributes.Add("Expression", bk.ExpressionText);
                        n30.Attributes.Add("Always", bk.AlwaysBreak.ToString());
                        list.Add(n30);
                    }
                    else
                    {   // FNS 3.0 Exception
                        list.Add(new SimpleXML.Node("Breakpoint"));
                    }
                    break;

                case ID.Forward:
                    // Before 3.0 a Forward cannot be stored as itself, so its ToString text is
                    // kept in a Comment node. On reload it comes back as a comment and no longer
                    // as a turtle move.
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        Stm.Forward ff = item as Stm.Forward;
                        SimpleXML.Node nff = new SimpleXML.Node("Forward");
                        nff.Attributes.Add("Expression", ff.ExpressionText);
                        nff.Attributes.Add("Pen", ff.Pen == Stm.Forward.PenMode.Down ? "down" : "up");
                        list.Add(nff);
                    }
                    else
                    {   // FNS 3.0 Exception
                        SimpleXML.Node c30 = new SimpleXML.Node("Comment");
                        c30.Attributes.Add("Text", item.ToString());
                        list.Add(c30);
                    }
                    break;

                case ID.Turn:
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        Stm.Turn tn = item as Stm.Turn;
                        SimpleXML.Node ntn = new SimpleXML.Node("Turn");
                        ntn.Attributes.Add("Expression", tn.ExpressionText);
                        // Only the two defined directions write a Rotate attribute. fromXML turns
                        // a missing attribute into Right and an unrecognised value into Left.
                        switch (tn.Rotate)
                        {
                            case Turn.Direction.Left:
                                ntn.Attributes.Add("Rotate", "left");
                                break;
                            case Turn.Direction.Right:
                                ntn.Attributes.Add("Rotate", "right");
                                break;
                        }
                        list.Add(ntn);
                    }
                    else
                    {
                        SimpleXML.Node c31 = new SimpleXML.Node("Comment");
                        c31.Attributes.Add("Text", item.ToString());
                        list.Add(c31);
                    }
                    break;

                case ID.Home:
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        list.Add(new SimpleXML.Node("Home"));
                    }
                    else
                    {
                        SimpleXML.Node c32 = new SimpleXML.Node("Comment");
                        c32.Attributes.Add("Text", item.ToString());
                        list.Add(c32);
                    }
                    break;

                case ID.Clear:
                    // Clear needs version 4.0, one step later than the other turtle statements,
                    // which need 3.0. Older targets get the usual Comment fallback.
                    if (version >= Stm.FileVersion.Version_4_0)
                    {
                        list.Add(new SimpleXML.Node("Clear"));
                    }
                    else
                    {
                        SimpleXML.Node c40 = new SimpleXML.Node("Comment");
                        c40.Attributes.Add("Text", item.ToString());
                        list.Add(c40);
                    }
                    break;

                case ID.PenColor:
                    // Pen needs version 4.2. Its colour is stored by Ink.Name, and fromXML passes
                    // that same text back into a PaletteColor.
                    if (version >= Stm.FileVersion.Version_4_2)
                    {
                        Stm.Pen pn = item as Stm.Pen;
                        SimpleXML.Node npn = new SimpleXML.Node("Pen");
                        npn.Attributes.Add("Color", pn.Ink.Name);
                        list.Add(npn);
                    }
                    else
                    {   // FNS 4.2 Exception
                        SimpleXML.Node c42 = new SimpleXML.Node("Comment");
                        c42.Attributes.Add("Text", item.ToString());
                        list.Add(c42);
                    }
                    break;

                case ID.Open:
                    if (version >= Stm.FileVersion.Version_3_0)
                    { 
                    SimpleXML.Node opn = new SimpleXML.Node("Open");
                    Stm.Open op = item as Stm.Open;
                    opn.Attributes.Add("Expression", op.ExpressionText);
                    // Any mode other than Read is written as "write". fromXML reads "write" back
                    // as Write and treats anything else, or a missing mode, as Read.
                    opn.Attributes.Add("Mode", op.Mode == Exp.Stream.AccessMode.Read ? "read" : "write");
                    list.Add(opn);
                    }
                    else
                    {   // FNS 3.0 Exception
                        SimpleXML.Node c30 = new SimpleXML.Node("Comment");
                        c30.Attributes.Add("Text", item.ToString());
                        list.Add(c30);
                    }
                    break;

                case ID.Close:
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        SimpleXML.Node cls = new SimpleXML.Node("Close");
                        Stm.Close cl = item as Stm.Close;
                        // Close stores only its mode and no expression. It uses the same
                        // read/write mapping as Open.
                        cls.Attributes.Add("Mode", cl.Mode == Exp.Stream.AccessMode.Read ? "read" : "write");
                        list.Add(cls);
                    }
                    else
                    {   // FNS 3.0 Exception
                        SimpleXML.Node c30 = new SimpleXML.Node("Comment");
                        c30.Attributes.Add("Text", item.ToString());
                        list.Add(c30);
                    }
                    break;

                case ID.Read:
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        Stm.Read rd = item as Stm.Read;
                        SimpleXML.Node nrd = new SimpleXML.Node("Read");
                        nrd.Attributes.Add("Variable", rd.VariableText);
                        list.Add(nrd);
                    }
                    else
                    {   // FNS 3.0 Exception
                        SimpleXML.Node c30 = new SimpleXML.Node("Comment");
                        c30.Attributes.Add("Text", item.ToString());
                        list.Add(c30);
                    }
                    break;

                case ID.Write:
                    if (version >= Stm.FileVersion.Version_3_0)
                    {
                        Stm.Write rt = item as Stm.Write;
                        SimpleXML.Node nrt = new SimpleXML.Node("Write");
                        nrt.Attributes.Add("Expression", rt.ExpressionText);
                        list.Add(nrt);
                    }
                    else
                    {   // FNS 3.0 Exception
                        SimpleXML.Node c30 = new SimpleXML.Node("Comment");
                        c30.Attributes.Add("Text", item.ToString());
                        list.Add(c30);
                    }
                    break;

            }
            return list;
        }

        /// <summary>
        /// Writes one "parameter" node per entry, in list order. These nodes use lowercase
        /// attribute names, unlike the capitalised names on statement nodes. The type goes through
        /// typeToName, so None is written as "None".
        /// </summary>
        private SimpleXML.NodeList toXML(Exp.ParameterList list)
        {
            SimpleXML.NodeList nodes = new SimpleXML.NodeList();

            for (int i = 0; i < list.Count; i++)
            {
                SimpleXML.Node node = new SimpleXML.Node("parameter");
                node.Attributes.Add("name", list[i].Name);
                node.Attributes.Add("type", typeToName(list[i].Type));
                node.Attributes.Add("array", list[i].IsArray.ToString());
                nodes.Add(node);
            }

            return nodes;
        }

        /// <summary>
        /// Concatenates the node lists of each statement in order with no enclosing node. A Block
        /// that holds another Block is therefore flattened all the way down.
        /// </summary>
        private SimpleXML.NodeList toXMLBlock(Stm.Block list, Stm.FileVersion version)
        {
            SimpleXML.NodeList nodes = new SimpleXML.NodeList();

            for (int i = 0; i < list.Count; i++)
                nodes.Append(toXML(list[i], version));

            return nodes;
        }

        private bool toBoolean(string text)
        {
            // Only the text "true" in any letter case gives true. Any other value, including
            // "yes", "1" or null, gives false, because string.Compare orders null before any
            // string and never reports a null as equal to "true".
            return string.Compare("true", text, true) == 0;
        }

        /// <summary>
        /// Carries statements rebuilt from XML together with an error flag and message. It starts
        /// as a success with an empty statement list, and a caller marks it failed by setting
        /// Success and ErrorText.
        /// </summary>
        private class StatementConvertResult
        {
            public Stm.StatementList Statements;
            public bool Success;
            public string ErrorText;
            public StatementConvertResult()
            {
                Success = true;
                ErrorText = "";
                Statements = new Stm.StatementList();
            }
        }

        /// <summary>
        /// Builds statements from one XML node chosen by its lowercased name, reading attributes
        /// into the new statement's text properties. Container nodes recurse through fromXMLBlock.
        /// Only an If passes child failures up into its own result; loop bodies keep whatever
        /// statements came back. An unknown node name is not rejected: it becomes a Comment, so its
        /// content is still present after loading.
        /// </summary>
        private Stm.Program.StatementConvertResult fromXML(SimpleXML.Node node)
        {
            Stm.Program.StatementConvertResult results = new Stm.Program.StatementConvertResult();

            switch (ASCII.LCase(node.Name.ToString()))
            {
                case "input":
                    Stm.Input a = new Stm.Input();
                    a.VariableText = node.Attributes.Value("variable");
                    results.Statements.Add(a);
                    break;

                case "output":
                    Stm.Output b = new Stm.Output();
                    b.ExpressionText = node.Attributes.Value("expression");
                    // A missing "newline" attribute, which is how versions up to 2.6 write Output,
                    // defaults to "True".
                    b.Newline = toBoolean(node.Attributes.Value("newline", "True"));
                    results.Statements.Add(b);
                    break;

                case "declare":
                    string name;
                    string sizeText;
                    // Newer Declare nodes carry separate "name" and "size" attributes. Version 1.0
                    // nodes carry a single "variables" text that is split at the brackets. For
                    // example, "scores[10]" gives the name "scores" and the size "10", and "total"
                    // gives "total" with an empty size.
                    if (node.Attributes.Contains("name"))
                    {
                        name = node.Attributes.Value("name");
                        sizeText = node.Attributes.Value("size");
                    }
                    else
                    {
                        string variables = node.Attributes.Value("variables");
                        name = getVarNameText(variables);
                        sizeText = getVarLengthText(variables);
                    }

                    Stm.Declare d = new Stm.Declare();
                    d.NameText = name;
                    d.Type = nameToType(node.Attributes.Value("type"));
                    d.SizeText = sizeText;
                    results.Statements.Add(d);
                    break;

                case "assign":
                    Stm.Assign e = new Stm.Assign();
                    e.VariableText = node.Attributes.Value("variable");
                    e.ExpressionText = node.Attributes.Value("expression");
                    results.Statements.Add(e);
                    break;

                case "call":
                    Stm.Call f = new Stm.Call();
                    f.CallText = node.Attributes.Value("Expression");
                    results.Statements.Add(f);
                    break;

                case "if":
                    Stm.IfBranch g = new Stm.IfBranch();
                    g.ExpressionText = node.Attributes.Value("expression");

                    // The indexer looks up the Then child, which toXML always writes. A failed
                    // branch still leaves the If in the results, only with that branch left empty.
                    Stm.Program.StatementConvertResult thenResults = fromXMLBlock(node.Nodes["then"].Nodes);
                    if (thenResults.Success)
                        g.TrueBlock.Add(thenResults.Statements);
                    else
                    {
                        results.Success = false;
                        results.ErrorText = thenResults.ErrorText;
                    }

                    // If both branches fail, the Else error text overwrites the Then text, so only
                    // the last error is reported.
                    Stm.Program.StatementConvertResult elseResults = fromXMLBlock(node.Nodes["else"].Nodes);
                    if (elseResults.Success)
                        g.FalseBlock.Add(elseResults.Statements);
                    else
                    {
                        results.Success = false;
                        results.ErrorText = elseResults.ErrorText;
                    }
                    results.Statements.Add(g);
                    break;

                case "while":
                    Stm.WhileLoop h = new Stm.WhileLoop();
                    h.ExpressionText = node.Attributes.Value("expression");
                    // Only the statements are taken from the body result. A failure inside the
                    // loop body does not change this node's Success.
                    h.Body.Add(fromXMLBlock(node.Nodes).Statements);
                    results.Statements.Add(h);
                    break;

                case "for":
                    Stm.ForLoop i = new Stm.ForLoop();
                    i.Variable = node.Attributes.Value("variable");
                    i.StartExpressionText = node.Attributes.Value("start");
                    i.EndExpressionText = node.Attributes.Value("end");
                    i.StepExpressionText = node.Attributes.Value("step");
                    // A missing direction becomes "inc", and any unrecognised text also becomes
                    // Increasing, so only an exact case-insensitive "dec" gives a decreasing loop.
                    switch (ASCII.LCase(node.Attributes.Value("direction", "inc")))
                    {
                        case "inc":
                            i.Direction = LoopDirection.Increasing;
                            break;
                        case "dec":
                            i.Direction = LoopDirection.Decreasing;
                            break;
                        default:
                            i.Direction = LoopDirection.Increasing;
                            break;
                    }
                    i.Body.Add(fromXMLBlock(node.Nodes).Statements);
                    results.Statements.Add(i);
                    break;

                case "do":
                    Stm.DoLoop j = new Stm.DoLoop();
                    j.ExpressionText = node.Attributes.Value("expression");
                    j.Body.Add(fromXMLBlock(node.Nodes).Statements);
                    results.Statements.Add(j);
                    break;

                case "comment":
                    Stm.Comment k = new Stm.Comment();
                    k.Text = node.Attributes.Value("text");
                    results.Statements.Add(k);
                    break;

                case "breakpoint":
                    Stm.Breakpoint l = new Stm.Breakpoint();
                    l.ExpressionText = node.Attributes.Value("expression");
                    l.AlwaysBreak = toBoolean(node.Attributes.Value("always","True"));
                    results.Statements.Add(l);
                    break;

                case "forward":
                    Stm.Forward m = new Stm.Forward();
                    m.ExpressionText = node.Attributes.Value("expression");
                    // The pen is down when the attribute is missing or unrecognised. Only "up" in
                    // any case lifts it.
                    switch (ASCII.LCase(node.Attributes.Value("pen", "down")))
                    {
                        case "up":
                            m.Pen = Stm.Forward.PenMode.Up;
                            break;
                        case "down":
                            m.Pen = Stm.Forward.PenMode.Down;
                            break;
                        default:
                            m.Pen = Stm.Forward.PenMode.Down;
                            break;
                    }
                    results.Statements.Add(m);
                    break;

                case "turn":
                    Stm.Turn n = new Stm.Turn();
                    n.ExpressionText = node.Attributes.Value("expression");
                    // A missing "rotate" defaults to right, but an unrecognised value such as
                    // "sideways" lands in the default branch and becomes Left.
                    switch (ASCII.LCase(node.Attributes.Value("rotate", "right")))
                    {
                        case "left":
                            n.Rotate = Turn.Direction.Left;
                            break;
                        case "right":
                            n.Rotate = Turn.Direction.Right;
                            break;
                        default:
                            n.Rotate = Turn.Direction.Left;
                            break;
                    }
                    results.Statements.Add(n);
                    break;

                case "home":
                    results.Statements.Add(new Stm.Home());
                    break;

                case "clear":
                    results.Statements.Add(new Stm.Clear());
                    break;

                case "open":
                    Stm.Open op = new Stm.Open();
                    op.ExpressionText = node.Attributes.Value("expression");
                    // Mode defaults to read when missing or unrecognised. Only "write" in any case
                    // gives Write.
                    switch (ASCII.LCase(node.Attributes.Value("mode", "read"))) {
                        case "write":
                            op.Mode = Exp.Stream.AccessMode.Write;
                            break;
                        case "read":
                            op.Mode = Exp.Stream.AccessMode.Read;
                            break;
                        default:
                            op.Mode = Exp.Stream.AccessMode.Read;
                            break;
                    }
                    results.Statements.Add(op);
                    break;

                case "close":
                    // Close reads no expression. Its mode is decoded exactly as Open's is.
                    Stm.Close cl = new Stm.Close();
                    switch (ASCII.LCase(node.Attributes.Value("mode", "read")))
                    {
                        case "write":
                            cl.Mode = Exp.Stream.AccessMode.Write;
                            break;
                        case "read":
                            cl.Mode = Exp.Stream.AccessMode.Read;
                            break;
                        default:
                            cl.Mode = Exp.Stream.AccessMode.Read;
                            break;
                    }
                    results.Statements.Add(cl);
                    break;

                case "read":
                    Stm.Read rd = new Stm.Read();
                    rd.VariableText = node.Attributes.Value("variable");
                    results.Statements.Add(rd);
                    break;

                case "write":
                    Stm.Write wrt = new Stm.Write();
                    wrt.ExpressionText = node.Attributes.Value("expression");
                    results.Statements.Add(wrt);
                    break;

                case "pen":
                    Stm.Pen pn = new Stm.Pen();
                    // The colour text is the Ink.Name written by toXML, passed unchanged to the
                    // PaletteColor constructor.
                    pn.Ink = new Stm.Pen.PaletteColor(node.Attributes.Value("color"));
                    results.Statements.Add(pn);
                    break;

                default:
                    Stm.Comment aa = new Stm.Comment();
                    // The text records the node name, a newline and the node's attribute text, so
                    // the content of a node type this code does not know stays readable as a
                    // comment in the flowchart.
                    aa.Text = "Unsupported shape: " + node.Name + "\n" + node.Attributes.ToString();
                    results.Statements.Add(aa);
                    break;
            }
            return results;
        }

        /// <summary>
        /// Works the same way as StatementConvertResult but for parameter lists: it starts as a
        /// success with an empty list, and a caller marks failure through Success and ErrorText.
        /// </summary>
        private class ParameterConvertResult
        {
            public Exp.ParameterList Parameters;
            public bool Success;
            public string ErrorText;
            public ParameterConvertResult()
            {
                Success = true;
                ErrorText = "";
                Parameters = new Exp.ParameterList();
            }
        }

        /// <summary>
        /// Matches type names in any letter case, so "INTEGER" and "Integer" both give Integer.
        /// Anything else, including "None" and the empty string, gives None, so typeToName output
        /// reads back to the same type.
        /// </summary>
        private Exp.BaseType nameToType(string name)
        {
            Exp.BaseType type;
            switch (ASCII.LCase(name))
            {
                case "boolean":
                    type = Exp.BaseType.Boolean;
                    break;
                case "integer":
                    type = Exp.BaseType.Integer;
                    break;
                case "real":
                    type = Exp.BaseType.Real;
                    break;
                case "string":
                    type = Exp.BaseType.String;
                    break;
                default:
                    type = Exp.BaseType.None;
                    break;
            }
            return type;
        }

        /// <summary>
        /// Produces the capitalised names that nameToType accepts back. A value outside the listed
        /// members gives an empty string, which nameToType reads as None.
        /// </summary>
        private static string typeToName(Exp.BaseType Type)
        {
            string name = "";

            switch (Type)
            {
                case Exp.BaseType.Boolean:
                    name = "Boolean";
                    break;
                case Exp.BaseType.Integer:
                    name = "Integer";
                    break;
                case Exp.BaseType.Real:
                    name = "Real";
                    break;
                case Exp.BaseType.String:
                    name = "String";
                    break;
                case Exp.BaseType.None:
                    name = "None";
                    break;
                default:
                    name = "";
                    break;
            }
            return name;
        }

        /// <summary>
        /// Returns the text before the first '[' or the whole text when there is none. For example,
        /// "a[5]" gives "a" and "count" gives "count". Text that starts with '[' gives an empty
        /// name.
        /// </summary>
        private string getVarNameText(string text)
        {
            string name;

            int posLB = text.IndexOf('[');
            if (posLB != -1)
            {
                name = text.Substring(0, posLB);
            }
            else
            {
                name = text;
            }

            return name;
        }

        /// <summary>
        /// Returns the text between the first '[' and the first ']', but only when the ']' comes
        /// after the '['. For example, "a[5]" has posLB 1 and posRB 3, so Substring(2, 1) gives
        /// "5". "a[]" gives an empty size, and "a]b[" fails the order check and also gives an empty
        /// size.
        /// </summary>
        private string getVarLengthText(string text)
        {
            string lengthText;

            int posLB = text.IndexOf('[');
            int posRB = text.IndexOf(']');
            if ((posLB != -1) && (posRB > posLB))
            {
                lengthText = text.Substring(posLB + 1, posRB - posLB - 1);
            }
            else
            {
                lengthText = "";
            }
            return lengthText;
        }

        /// <summary>
        /// Holds a rebuilt function with the same success and error fields as the other conversion
        /// results. Function stays null until a conversion assigns it.
        /// </summary>
        private class FunctionConvertResult
        {
            public Stm.Function Function;
            public bool Success;
            public string ErrorText;
            public FunctionConvertResult()
            {
                Success = true;
                ErrorText = "";
                Function = null;
            }
        }

        /// <summary>
        /// Fixed format names used to tell copied shapes apart from copied functions in clipboard
        /// data.
        /// </summary>
        public static readonly string ClipboardShapes = "Flowgorithm Clip";
        public static readonly string ClipboardFunctions = "Flowgorithm Functions";

        /// <summary>
        /// Applies the new styles through the base page first and only then calls
        /// refreshFunctionColors, so the refresh runs against the updated style list.
        /// </summary>
        public void SetStyles(Flowchart.Page.StyleList newStyles)
        {
            base.SetStyles(newStyles);
            refreshFunctionColors();
        }

        #region HitTest

        /// <summary>
        /// Error is fixed at -1, and the following members count up from 0, so None is 0, Completed
        /// is 1 and WaitInput is 6.
        /// </summary>
        public enum ExecuteResponse : int
        {
            Error = -1,
            None,
            Completed,
            ConsoleUpdated,
            MemoryUpdated,
            TurtleUpdated,
            Breakpoint,
            WaitInput
        }

        /// <summary>
        /// The constructor sets an empty input name, type None and an Ok status. Response is left
        /// at the enum's zero value, which is None.
        /// </summary>
        public class ExecuteResult
        {
            public string InputName;
            public Exp.BaseType InputType;
            public Exp.Status.Data Status;
            public Stm.Program.ExecuteResponse Response;

            public ExecuteResult()
            {
                InputName = "";
                InputType = Exp.BaseType.None;
                Status = new Exp.Status.Data(Exp.Status.Code.Ok);
            }
        }

        public class ClickInfo
        {
            // True if the user clicked on a shape.
            public bool IsShape;
            // True if the shape they clicked on was selected.
            public bool IsSelected;
            // The statement object that owns the shape that was clicked on.
            public Stm.Statement Statement;
            // The index of the shape clicked on.  Shapes are always stored in
            // lists in the Statement object, so an index is enough to identify it.
            public int Index;

            /// <summary>
            /// Does nothing, so every field starts at its type default: false, null and 0, the same
            /// as a click on empty space.
            /// </summary>
            public ClickInfo()
            {
            }
        }

        /// <summary>
        /// Maps a pixel position to the statement under it through Find. If the hit shape's tag is
        /// a ChartTag whose source is a Block, the Block and the tag's index are reported, and
        /// IsSelected is forced to false. Any other hit reports the item itself as a Statement at
        /// index 0 with its selection state; that Statement is null if the item is not one. A miss
        /// gives IsShape false.
        /// </summary>
        public Stm.Program.ClickInfo GetClickInfo(int pixelX, int pixelY)
        {
            Stm.ChartTag tag = null;
            Flowchart.FindResult res;
            Stm.Program.ClickInfo item = new Stm.Program.ClickInfo();
            Stm.Block block = null;

            res = this.Find(pixelX, pixelY);

            if (res.Item != null)
            {
                // The as casts give null rather than throwing when the tag is not a ChartTag or
                // its source is not a Block, and both cases fall through to the plain statement
                // branch.
                tag = res.Item.Tag as Stm.ChartTag;
                if (tag != null)
                {
                    block = tag.Source as Stm.Block;
                }

                if (block != null)
                {
                    item.IsShape = true;
                    item.IsSelected = false;
                    item.Statement = block;
                    item.Index = tag.Index;
                }
                else
                {
                    item.IsShape = true;
                    item.IsSelected = res.Item.IsSelected;
                    item.Statement = res.Item as Stm.Statement;
                    item.Index = 0;
                }
            }
            else
            {
                item.IsShape = false;
                item.Statement = null;
                item.IsSelected = false;
                item.Index = 0;
            }

            return item;
        }

        #endregion

        /// <summary>
        /// Exposes the interpreter's call stack directly, without copying it into this class.
        /// </summary>
        public Exp.VirtualCallStack VirtualCallStack
        {
            get
            {
                return interpreter.VirtualCallStack;
            }
        }
    }

    /// <summary>
    /// Reads one text value from the environment's "read" stream, converts it to the target
    /// variable's declared type and assigns it. Variable text is parsed as it is set, and execution
    /// uses the parsed name and subscripts.
    /// </summary>
    public class Read : Statement
    {
        private Flowchart.Shape shape;
        /// <summary>
        /// The trimmed text as the user typed it, subscripts included. It is also used for the
        /// caption, for ToString and for the XML "Variable" attribute.
        /// </summary>
        private string varText;

        // Details about the variable name.  varName is the name minus the subscripts,
        // subs holds all the subscripts.
        private string varName;
        
        /// <summary>
        /// Setting the text trims it, parses it and replaces subs, varName and SyntaxStatus
        /// together, so those fields always describe the current text. A null value throws on Trim
        /// before any field is changed.
        /// </summary>
        public string VariableText
        {
            get
            {
                return varText;
            }
            set
            {
                Stm.VarConverter conv = new Stm.VarConverter();

                varText = value.Trim();

                conv.Parse(varText);
                subs = conv.Subscripts;
                varName = conv.Name;
                SyntaxStatus = conv.Status;
            }
        }

        public override string ToString()
        {
            // This text is also what toXML stores in a Comment node when the target file version
            // predates 3.0.
            return "Read " + varText;
        }

        public override Stm.ID ID
        {
            get
            {
                return Stm.ID.Read;
            }
        }

        /// <summary>
        /// The shape's tag points back to this statement, which is how GetClickInfo turns a click
        /// into this Read. Text fields start empty, so a new Read reports itself incomplete.
        /// </summary>
        public Read()
        {
            varText = "";
            varName = "";

            shape = new Flowchart.Shape(Flowchart.ShapeType.StoredData, "Write");
            shape.Tag = new Stm.ChartTag(this);
            Add(shape);

            subs = new Exp.ExpressionList(1);
        }

        /// <summary>
        /// The incomplete check comes before the parse status, so empty text always reports
        /// Incomplete whatever the parser said about it.
        /// </summary>
        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (IsIncomplete)
                return new Exp.Status.Data(Exp.Status.Code.Incomplete);

            return SyntaxStatus;
        }

        /// <summary>
        /// Checks happen in this order: the variable must be declared under its bare name, the
        /// "read" stream must exist, the read itself must not fail, and the text must convert to
        /// the variable's type. Only then is a new Instance of that type built and assigned through
        /// Exp.Assign with the supplied values. Each failure returns at once, so nothing is
        /// assigned.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            Exp.Variable var = environ.Variable(varName);
            Exp.Stream stream = environ.Stream("read");
            Exp.Instance output;
            Exp.Status.Data status;

            if (var == null)
                return new Exp.EvaluateResult(Exp.Status.Code.VarNotDeclared, new Exp.Status.Field("Name", varName));

            if (stream == null)
                return new Exp.EvaluateResult(Exp.Status.Code.Internal, new Exp.Status.Field("Text", "Undefined stream"));

            // Read a value from the stream.
            string read = stream.Read().Text;

            // The stream reports failure through its Status and not through the returned value, so
            // the status is checked right after Read and its error is passed back unchanged.
            if (stream.Status.IsError)
                return new Exp.EvaluateResult(stream.Status);

            // The mismatch error always names "String" as the actual type, because the stream
            // yields text before any conversion.
            if (!Exp.CanConvert(read, var.Instance.Type))
                return new Exp.EvaluateResult(Exp.Status.Code.AssignTypeMismatch,
                    new Exp.Status.Field("Name", var.Name),
                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, var.Instance.TypeName()),
                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, "String"));

            output = new Exp.Instance(read, var.Instance.Type);

            status = Exp.Assign(var, values, output);

            return new Exp.EvaluateResult(output, status);
        }


        /// <summary>
        /// Trimmed empty text counts as incomplete; this decides the caption in Prepare and the
        /// result of Initialize.
        /// </summary>
        public override bool IsIncomplete
        {
            get
            {
                return (varText == "");
            }
        }

        /// <summary>
        /// An incomplete statement shows the fixed "Read Incomplete" caption. Otherwise the "Read"
        /// caption template has its variable slot filled in and is wrapped to the page's width
        /// ratio, font and text direction. The shape type comes from the page's "Read" entry, and
        /// the style is based on the Input style.
        /// </summary>
        public override void Prepare(Flowchart.Page page)
        {
            if (this.IsIncomplete)
            {
                shape.Caption = page.Captions["Read Incomplete"];
            }
            else
            {
                Stm.SmartString str = new Stm.SmartString();
                str.Text = page.Captions["Read"];
                str["variable"] = varText;

                shape.Caption = str.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            shape.Type = page.Shapes["Read"];
            shape.Style = GetCorrectStyle(page.Styles["Input"],page as Stm.Program);
        }

        public override Flowchart.Style Style
        {
            get
            {
                return shape.Style;
            }
            set
            {
                shape.Style = value;
            }
        }

        public Exp.ExpressionList VariableSubscript
        {
            get { return subs; }
        }
        public string VariableName
        {
            get { return varName; }
        }
    }

    /// <summary>
    /// Rotates the turtle by a numeric expression in one of two directions by queueing a "turn"
    /// command on the environment's "turtle" stream. The sign of the queued angle encodes the
    /// direction.
    /// </summary>
    public class Turn : Statement
    {
        private Flowchart.Shape shape;
        /// <summary>
        /// What to turn the turle by.
        /// </summary>
        private string expressionText;
        /// <summary>
        /// Which direction should the turtle turn.
        /// </summary>
        public Direction Rotate;

        public override string ToString()
        {
            // Gives the direction's enum name followed by the expression, for example "Left 90".
            // This is the text kept in a Comment node when saving to versions before 3.0.
            return Rotate.ToString() +  " " + expressionText;
        }
        /// <summary>
        /// Setting the text trims and parses it, updates SyntaxStatus and stores the parsed
        /// expression in subs[0], which the Expression property returns.
        /// </summary>
        public string ExpressionText
        {
            get
            {
                return expressionText;
            }
            set
            {
                Stm.ExpConverter conv = new Stm.ExpConverter();

                expressionText = value.Trim();

                conv.Parse(expressionText);
                SyntaxStatus = conv.Status;

                subs[0] = conv.Expression;
            }
        }

        public Exp.IExpression Expression
        {
            get
            {
                return subs[0];
            }
        }

        public override Stm.ID ID
        {
            get
            {
                return Stm.ID.Turn;
            }
        }

        public Turn()
        {
            expressionText = "";
            // Starts facing right, which matches fromXML's default when the "rotate" attribute is
            // missing.
            this.Rotate = Direction.Right;

            shape = new Flowchart.Shape(Flowchart.ShapeType.ArrowDuel, "Turn");
            shape.Tag = new Stm.ChartTag(this);
            Add(shape);

            subs = new Exp.ExpressionList(1);
        }

        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (IsIncomplete)
                return new Exp.Status.Data(Exp.Status.Code.Incomplete);

            return SyntaxStatus;
        }

        /// <summary>
        /// values[0] holds the evaluated turn amount, and it must be numeric. Left queues the
        /// amount as it is and Right queues it negated. For example, Turn Right 90 enqueues "turn"
        /// with -90.0, and Turn Left 90 enqueues 90.0. The evaluated value is returned as the
        /// result.
        /// </summary>
        public override Exp.EvaluateResult Evaluate(int evaluateCount, Exp.ScopeEnviron environ, Exp.Instance values)
        {
            Exp.Stream stream = environ.Stream("turtle");
            Exp.Instance value = values[0];

            if (stream == null)
                return new Exp.EvaluateResult(Exp.Status.Code.Internal,
                    new Exp.Status.Field("Text", "Missing IO environment."));

            // The mismatch error names the shape, the field, the required type "Number" and the
            // actual type of the evaluated value.
            if (!value.IsNumber)
                return new Exp.EvaluateResult(Exp.Status.Code.ShapeTypeMismatch,
                    new Exp.Status.Field("Name", Exp.Status.Type.Name, "Turn"),
                    new Exp.Status.Field("Field", Exp.Status.Type.Name, "Expression"),
                    new Exp.Status.Field("Required Type", Exp.Status.Type.Name, "Number"),
                    new Exp.Status.Field("Actual Type", Exp.Status.Type.Name, value.TypeName()));
            
            switch (Rotate)
            {
                case Direction.Left:
                    stream.Enqueue("turn", values[0].ToReal());
                    break;
                case Direction.Right:
                    stream.Enqueue("turn", -values[0].ToReal());
                    break;
            }
            
            return new Exp.EvaluateResult(value);
        }

        public override bool IsIncomplete
        {
            get
            {
                return (expressionText == "");
            }
        }

        /// <summary>
        /// Picks the caption key for the current direction. Any value other than Left uses the
        /// right-turn caption.
        /// </summary>
        private string captionName()
        {
            string captionText;

            switch (Rotate)
            {
                case Direction.Left:
                    captionText = "Turn Left";
                    break;
                case Direction.Right:
                default:
                    captionText = "Turn Right";
                    break;
            }
            return captionText;
        }

        /// <summary>
        /// An incomplete Turn shows a fixed caption. Otherwise the direction's caption template is
        /// filled with the expression text and wrapped to the page settings, and the shape is
        /// styled from the Assign style.
        /// </summary>
        public override void Prepare(Flowchart.Page page)
        {
            if (this.IsIncomplete)
            {
                shape.Caption = page.Captions["Turn Incomplete"];
            }
            else
            {
                Stm.SmartString str = new Stm.SmartString();
                str.Text = page.Captions[captionName()];
                str["expression"] = expressionText;

                shape.Caption = str.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            shape.Type = page.Shapes["Turn"];
            
            shape.Style = GetCorrectStyle(page.Styles["Assign"], page as Stm.Program);
        }

        public override Flowchart.Style Style
        {
            get
            {
                return shape.Style;
            }
            set
            {
                shape.Style = value;
            }
        }

        /// <summary>
        /// Left is 0 and Right is 1. Only these two values are handled by Evaluate and by the
        /// Rotate attribute written in toXML.
        /// </summary>
        public enum Direction : int
        {
            Left,
            Right
        }
    }

    public partial class WhileLoop : Statement
    {
        /// <summary>
        /// The trimmed condition text. Its parsed form lives in subs[0] and its parse result in
        /// SyntaxStatus.
        /// </summary>
        private string expressionText;

        /// <summary>
        /// The statements repeated while the condition holds. toXML writes them as direct children
        /// of the While node, and fromXML rebuilds them from those children.
        /// </summary>
        public Block Body;

        /// <summary>
        /// The head shape, branch labels and lines are the drawn parts of the loop. Only the head's
        /// window is reported as the loop's area.
        /// </summary>
        private Flowchart.Shape head;
        private Flowchart.Shape trueLabel;
        private Flowchart.Shape falseLabel;

        private Flowchart.Line topLine;
        private Flowchart.Line loopLine;

        public string ExpressionText
        {
            get
            {
                return expressionText;
            }
            // Setting the condition text parses it at once and replaces subs[0] and SyntaxStatus,
            // so an invalid condition is reported before execution begins.
            set
            {
                Stm.ExpConverter conv = new Stm.ExpConverter();

                expressionText = value.Trim();

                conv.Parse(expressionText);
                SyntaxStatus = conv.Status;

                subs[0] = conv.Expression;
            }
        }

        /// <summary>
        /// Returns only the head shape's window, not the area of the body or the loop lines.
        /// </summary>
        public override System.Drawing.Rectangle WindowArea
        {
            get
            {
                return head.Window;
            }
        }

        /// <summary>
        /// As with Read and Turn, empty condition text reports Incomplete ahead of any parse error.
        /// </summary>
        public override Exp.Status.Data Initialize(Exp.ScopeEnviron environ, Exp.Instance values)
        {
            if (IsIncomplete)
                return new Exp.Status.Data(Exp.Status.Code.Incomplete);

            return SyntaxStatus;
        }
    }
}
