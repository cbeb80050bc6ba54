/*
 * Validates identifier text, and renders captions through SmartString: it fills {name} fields into
 * a template, splits the text into direction-tagged characters, wraps them by pixel width and
 * writes them back out with Unicode bidi control characters. It also defines the Statement base
 * class for flowchart statements and the Breakpoint, Clear and Close statements. Each statement
 * builds its shapes in its constructor and draws its caption and style in Prepare. It gets the
 * step count, scope and evaluated sub-expression values in Initialize and Evaluate, and sends its
 * effect to a named output stream. ExpConverter keeps a table of operator spellings and
 * precedences, and Parse runs tokenizing, an infix structure check and a shunting-yard conversion,
 * in that order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static Exp;
using Flowchart;
using Vector;
using Size = System.Drawing.Size;
namespace Flowgorithm;

[System.Runtime.InteropServices.ComVisible(false)]
internal static partial class Stm
{
    // Check that an identifier will be correct string for varible name. Typicaly used by
    // UI to give edit users advanced warning of problems. Returns Status.Ok if valid name.
    public static Exp.Status.Data CheckIdentifier(string nameText)
    {
        // Subscripts are rejected by default, so plain variable names are the normal case.
        return CheckIdentifier(nameText, false);
    }
    
    public static Exp.Status.Data CheckIdentifier(string nameText, bool allowSubscripts)
    {
        VarConverter convert = new VarConverter();
        convert.Parse(nameText);
        // The parser's own status is returned unless it found one or more subscripts and they are
        // not allowed. In that case IdentifierInvalid is returned, carrying the original text in a
        // "Text" field.
        if ((convert.Subscripts.Count >= 1) && !allowSubscripts)
            return new Status.Data(Status.Code.IdentifierInvalid,
                new Status.Field("Text", nameText));
        else
            return convert.Status;
    }

    public class SmartString
    {
        /// <summary>
        /// When false, braces in Text are kept as literal characters and no field substitution
        /// happens.
        /// </summary>
        public bool UseFields; // returns whether smart text should use fields
        private string text = "";

        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Holds the named substitution values; the constructor creates it, so it is never null.
        /// </summary>
        private FieldList fields;

        // constants for bidi formatting
        private const char LRM = '\u200e';
        /// <summary>
        /// These are the Unicode mark, embedding and pop-directional-format control characters that
        /// Encode inserts around direction changes.
        /// </summary>
        private const char RLM = '\u200f';
        private const char LRE = '\u202A';
        private const char RLE = '\u202B';
        private const char PDF = '\u202C';

        public SmartString()
        {
            // The parameterless form enables fields, so the built-in "nl" field is present.
            setup("", true);
        }

        public SmartString(string str)
        {
            setup(str, true);
        }

        public SmartString(string str, bool builtInFields)
        {
            setup(str, builtInFields);
        }

        public SmartString(bool builtInFields)
        {
            setup("", builtInFields);
        }

        private void setup(string str, bool builtInFields)
        {
            // Holds the shared setup for every constructor. The fields list is always recreated,
            // and "nl" is registered only when fields are enabled.
            text = str;
            UseFields = builtInFields;
            fields = new FieldList();

            // The built-in field lets templates write {nl} to get a line break, which Wrap always
            // honours.
            if (builtInFields)
                // setup built-in fields
                fields.Add("nl", new Field("\n", TextDirection.LeftToRight)); // new line

        }

        public void Add(string name, string str)
        {
            // The field's direction comes from the first character of its value, so a value that
            // starts with a right-to-left character is encoded as a right-to-left run.
            fields.Add(name, new Field(str, scanDirection(str)));
        }

        public void Add(string name, Field field)
        {
            fields.Add(name, field);
        }

        private TextDirection scanDirection(string text)
        {
            // An empty string counts as left-to-right. Only the first character decides the
            // direction; the remaining characters are not examined.
            if (text.Length >= 1)
                return isRightToLeft(text[0]) ? TextDirection.RightToLeft : TextDirection.LeftToRight;
            else
                return TextDirection.LeftToRight;
        }

        private bool isRightToLeft(char ch)
        {
            // A character counts as right-to-left only when its code falls inside one of these
            // inclusive ranges. Every other character, including digits and spaces, counts as
            // left-to-right.
            if (
                (ch >= 0x0590 && ch <= 0x05FF) ||
                (ch >= 0x0600 && ch <= 0x06FF) ||
                (ch >= 0x0700 && ch <= 0x074F) ||
                (ch >= 0x0750 && ch <= 0x077F) ||
                (ch >= 0x0780 && ch <= 0x07BF) ||
                (ch >= 0x07C0 && ch <= 0x07FF) ||
                (ch >= 0x0800 && ch <= 0x083F) ||
                (ch >= 0x0840 && ch <= 0x085F) ||
                (ch >= 0x08A0 && ch <= 0x08FF) ||
                (ch >= 0xFB1D && ch <= 0xFB4F) ||
                (ch >= 0xFB50 && ch <= 0xFDFF) ||
                (ch >= 0xFE70 && ch <= 0xFEFF))
                return true;
            else
                return false;
        }

        public string this[string Name]
        {
            get { return fields[Name].Text; }
            // Unlike Add(name, str), the setter does not scan the value, so a field assigned this
            // way is always left-to-right.
            set { fields[Name] = new Field(value, TextDirection.LeftToRight); }
        }

        public override string ToString()
        {
            return ToString(TextDirection.LeftToRight);
        }

        public string ToString(TextDirection direction)
        {
            // The template is expanded into direction-tagged characters and then encoded without
            // any wrapping.
            return getBidiList(direction).Encode(direction);
        }

        public string ToWrapped(int wrapUnitWidth, Font font, TextDirection direction)
        {
            return ToWrapped(wrapUnitWidth, 1, font, direction);
        }

        public string ToWrapped(int wrapUnitWidth,
                                int unitsPerChar,
                                Font font,
                                TextDirection direction)
        {

            //Yes, this is a bit terrible. Wish there was
            // a better way to do this.
            var height = measureText("Test", font).Height;
            // The wrap width is measured in line heights: the pixel height of a sample string,
            // times the unit count, divided by units per character with integer division. For
            // example, a height of 16, 20 units and 1 unit per character give 320 pixels. If
            // measuring fails, the height is 1 and the result is just 20.
            var pixelWrapWidth = height * wrapUnitWidth / unitsPerChar;
                
            return ToWrappedPixel(pixelWrapWidth, font, direction);
        }

        private static Size measureText(string text, Font font)
        {
            try
            {
                // Any exception from measuring is swallowed and replaced by a 1×1 size, so
                // wrapping still finishes with an unusable font.
                return TextRenderer.MeasureText(text, font);
            }
            catch
            {
                return new Size(1, 1);
            }
        }

        public string ToWrappedPixel(int wrapPixelWidth,
                                     Font font,
                                     TextDirection direction)
        {
            // The steps are expand, then wrap, then encode. Wrapping must happen before encoding,
            // because Encode closes and reopens embeddings at each newline that Wrap inserts.
            return getBidiList(direction).Wrap(wrapPixelWidth, font).Encode(direction);
        }

        private BidiString getBidiList(TextDirection direction)
        {
            // The field-aware overload handles braces; the other copies every character literally
            // with the parent direction.
            if (UseFields)
                return toBidiList(text, direction, fields);
            else
                return toBidiList(text, direction);
        }

        private BidiString toBidiList(string str, TextDirection parent)
        {
            int i;
            var list = new BidiString();
            for (i = 0; i < str.Length; i++)
                list.Add(new BidiChar(str[i], parent));

            return list; // return bidi char array
        }

        private BidiString toBidiList(string str, TextDirection parent, FieldList fields)
        {
            int index, end, i;
            string name;
            Field field;
            var list = new BidiString();

            // The index advances inside the loop body by 1, 2 or past a closing brace, depending
            // on which case matched.
            for (index = 0; index < str.Length;)
            {
                // The search runs from the current index, so a '{' with no '}' anywhere after it
                // is kept as a literal character.
                end = str.IndexOf('}', index); // find end of tag or -1
                char next = ((index < str.Length - 1) ? str[index + 1] : '\0'); // save next
                char ch = str[index]; // save current character

                // An escaped "{{" produces one literal '{' and consumes both characters. There is
                // no matching escape for '}', so a lone '}' is copied as is.
                if (ch == '{' && next == '{') // double left brace?
                {
                    list.Add(new BidiChar(ch, parent));
                    index += 2; // skip {{
                }
                else if (ch == '{' && end != -1) // found closing brace?
                {
                    // For example, "a{nl}b" takes the name "nl" from between the braces, emits
                    // 'a', then a left-to-right '\n', then 'b'. The field characters carry the
                    // field's own direction, while literal characters carry the parent direction.
                    name = str.Substring(index + 1, end - index - 1); // copy enclosed name
                    // FieldList's NotFound override returns a "?name?" placeholder field;
                    // Field.Text returns "" in place of null.
                    field = fields[name];
                    for (i = 0; i < field.Text.Length; i++) // append each field char
                        list.Add(new BidiChar(field.Text[i], field.Direction));

                    index = end + 1; // continue after right brace
                }
                else
                {
                    list.Add(new BidiChar(ch, parent));
                    index++;
                }
            }

            return list;
        }

        // ***************
        // smart text
        // ***************
        private class BidiChar
        {
            /// <summary>
            /// Pairs one character with the direction it is encoded in. A '\0' character acts as a
            /// "none" marker in Wrap and canBreakText.
            /// </summary>
            public char Char; // character
            public TextDirection Direction; // character's effective direction

            public BidiChar()
            {
                Char = '\0';
                Direction = TextDirection.LeftToRight;
            }

            public BidiChar(char ch, TextDirection direction)
            {
                Char = ch;
                Direction = direction;
            }

            public BidiChar(char ch)
            {
                Char = ch;
                Direction = TextDirection.LeftToRight;
            }

            public bool IsStickyToNext
            {
                // Quotes, opening brackets and ':' prevent a break before the character that
                // follows them.
                get { return ((Char == '"') || (Char == '\'') || ("([{:".Contains(Char))); }
            }

            public bool IsStickyToLast
            {
                // Quotes, closing brackets, ':' and sentence punctuation prevent a break before
                // themselves.
                get { return (Char == '"') || (Char == '\'') || (")]}:,.?".Contains(Char)); }
            }

            public bool IsLetter
            {
                get { return char.IsLetter(Char); }
            }

            public bool IsSymbolic
            {
                get { return char.IsPunctuation(Char) || char.IsSymbol(Char); }
            }

            public bool IsNull
            {
                get { return Char == '\0'; }
            }
        }

        /// <summary>
        /// An ArrayList holding only BidiChar items. The typed indexer casts each element, so
        /// adding any other object type would make reads fail.
        /// </summary>
        private class BidiString : ArrayList
        {
            public BidiString()
            {
            }

            public BidiString(BidiString copy)
            {
                // The copy parameter is a BidiString, so this resolves to Add(BidiString) and
                // copies the elements with AddRange rather than nesting the list.
                Add(copy);
            }

            public new BidiChar this[int index]
            {
                get { return (BidiChar)base[index]; }
                set { base[index] = value; }
            }

            public int Add(BidiChar ch)
            {
                return base.Add(ch);
            }

            public int Add(BidiString list)
            {
                AddRange(list);
                // Returns the new count, unlike Add(BidiChar), which returns the index of the
                // added item.
                return Count;
            }

            private bool canBreakText(BidiChar last, BidiChar current)
            {
                // A '\0' on either side, or a sticky pair, returns false straight away. After
                // that, a break is allowed before a space or newline, at a direction change, or
                // between a letter and punctuation or a symbol. Letter-to-letter, digit and
                // space-to-letter pairs do not break.
                bool can = false;

                // null character can break
                if (last.IsNull || current.IsNull)
                    return false;

                // sticky characters break
                if (last.IsStickyToNext || current.IsStickyToLast)
                    return false;

                // else space or new line always break
                // different directions break
                // letter/symbol after a symbol/letter breaks
                if ((current.Char == ' ' || current.Char == '\n') ||
                    (last.Direction != current.Direction) ||
                    (last.IsLetter && current.IsSymbolic) ||
                    (last.IsSymbolic && current.IsLetter))
                    can = true;

                // For example, in "ab cd" the break falls only at the space: 'a'→'b' are both
                // letters, ' '→'c' has a space that is neither letter nor symbol, and the space
                // itself breaks because it is the current character.
                return can;
            }

            public int MeasureWidth(Font font)
            {
                string str = "";
                for (int i = 0; i < Count; i++)
                    str += this[i].Char;
                // Only the characters are measured; direction tags and control marks are ignored.
                return measureText(str, font).Width;
            }

            public BidiString Wrap(int maxPixelWidth, Font font)
            {
                int index;
                int width;
                BidiChar last;
                BidiChar next;
                BidiString wrapped = new BidiString();
                BidiString line = new BidiString();
                BidiString word = new BidiString();
                index = 0;
                int lineIndex = 0;

                // The starting '\0' makes the first character never a break point, so it always
                // goes into the first word.
                last = new BidiChar();
                while (index < Count)
                {
                    next = new BidiChar('\0');
                    // Characters are collected until canBreakText reports a break. The breaking
                    // character is kept aside in next rather than added to the word, and index
                    // still moves past it.
                    for (; index < Count && next.IsNull; index++)
                    {
                        var prev = last;
                        last = this[index];
                        if (canBreakText(prev, last))
                            next = last;
                        else
                            word.Add(last);
                    }

                    // next is a character that breaks, save to appended
                    // to next line

                    // length of line plus next word
                    width = line.MeasureWidth(font) + word.MeasureWidth(font);

                    // The first word always starts the line without a width check, so a single
                    // word wider than the limit is never split. Tracing "ab cd" with a narrow
                    // limit: the first pass makes the line "ab", and the second pass measures "ab"
                    // plus " cd", finds it too wide, and emits "ab\n", so the line becomes " cd".
                    if (lineIndex == 0) // no need to wrap a section, it's empty
                        line = new BidiString(word); // new line contains seciton
                    else if ((next.Char == '\n') || (width > maxPixelWidth))
                    // does it fit?
                    {
                        // A line is flushed when the character that ended the current word is a
                        // newline, or when the line plus the word is too wide. The word then
                        // starts the next line.
                        wrapped.Add(line); // store current line
                        wrapped.Add(new BidiChar('\n')); // add new line
                        line = new BidiString(word); // make section new line
                    }
                    else
                        line.Add(word);

                    lineIndex++;

                    word = new BidiString(); // make a new word for next loop
                    // The break character becomes the first character of the next word, so spaces
                    // and newlines lead the word that follows them.
                    if (!next.IsNull) word.Add(next); // preload next word with next character
                }

                wrapped.Add(line); // save line
                // The last word is non-empty only when the text ended on a break character. For
                // example, trailing text ending in a space leaves a word holding just that space.
                wrapped.Add(word); // save extra word on last line
                return wrapped;
            }

            public string Encode(TextDirection parent)
            {
                int index;
                string str = "";
                string ident = "";
                int indentLevel = 0;

                BidiEmbed embed;
                // Tracks the direction of the run currently open. It starts at the parent
                // direction, so text in the parent direction needs no marks.
                var current = parent;

                for (index = 0; index < Count; index++)
                {
                    var ch = this[index];

                    // The open embedding levels are closed with one PDF per level before the
                    // newline and reopened after it with the saved embed text. This keeps each
                    // wrapped line self-contained.
                    if (ch.Char == '\n')
                    {
                        // close out last line
                        str += new string(PDF, indentLevel);
                        str += '\n'; // paste new line
                        str += ident; // indent existing embed

                    }
                    else if (ch.Direction != current) // does direction change?
                    {
                        // get format characters nessearry to enter a new direction embed
                        embed = getBidiEmbed(current, ch.Direction, parent);
                        // For example, with a left-to-right parent, "a" (L), "b" (R), "c" (L)
                        // encode as a, RLE RLM, b, PDF LRM, c. After c the level is 0, so no
                        // trailing PDF is added.
                        ident = embed.Embed; // save embed for end of lines

                        indentLevel = embed.Level; // save new indent

                        str += embed.ChangeText; // insert embed/pop/direction change
                        str += ch.Char; // append character
                        current = ch.Direction; // make change's current direction
                    }
                    else
                    {
                        str += ch.Char; // append character directly
                    }
                }

                // Any embedding still open at the end is closed, so the output never leaves an
                // unbalanced embed.
                str += new string(PDF, indentLevel);

                return str;
            }

            private BidiEmbed getBidiEmbed(TextDirection old, TextDirection change, TextDirection parent)
            {
                var embed = new BidiEmbed();
                // The key is parent:old>new, for example "L:L>R". Leaving the parent direction
                // opens a level-1 embedding plus a mark; returning to it pops with PDF and a mark
                // and sets the level to 0. Encode calls this only when the direction actually
                // changes, so the four cases cover every call from there.
                switch (dirChar(parent) + ":" + dirChar(old) + ">" + dirChar(change))
                {
                    case "R:L>R":
                        embed.ChangeText = "" + PDF + RLM;
                        embed.Embed = "";
                        embed.Level = 0;
                        break;
                    case "R:R>L":
                        embed.ChangeText = "" + LRE + LRM;
                        embed.Embed = embed.ChangeText;
                        embed.Level = 1;
                        break;
                    case "L:L>R":
                        embed.ChangeText = "" + RLE + RLM;
                        embed.Embed = embed.ChangeText;
                        embed.Level = 1;
                        break;
                    case "L:R>L":
                        embed.ChangeText = "" + PDF + LRM;
                        embed.Embed = "";
                        embed.Level = 0;
                        break;
                }
                return embed;
            }

            /// <summary>
            /// Any value other than RightToLeft, including inherited values, is treated as
            /// left-to-right.
            /// </summary>
            private string dirChar(TextDirection dir)
            {
                switch (dir)
                {
                    case TextDirection.LeftToRight:
                        return "L";
                    case TextDirection.RightToLeft:
                        return "R";
                    default:
                        return "L";
                }
            }
        }

        private class BidiEmbed
        {
            /// <summary>
            /// Holds the text inserted at the change, the text that reopens the embedding after
            /// each newline, and the number of PDFs needed to close it.
            /// </summary>
            public string ChangeText;
            public string Embed;
            public int Level;

            public BidiEmbed()
            {
                ChangeText = "";
                Embed = "";
                Level = 0;
            }
        }

        // **************************************
        // fields
        // **************************************
        public class Field
        {
            /// <summary>
            /// Direction applied to every character of this field's value when it is expanded into
            /// a template.
            /// </summary>
            public TextDirection Direction;
            private string text;

            public Field()
            {
                Direction = TextDirection.LeftToRight;
                text = "";
            }

            public Field(string text, TextDirection direction)
            {
                Direction = direction;
                this.text = text;
            }

            public string Text
            {
                // A null value reads back as an empty string, so expansion never fails on a null
                // field.
                get
                {
                    if (text != null)
                        return text;
                    else
                        return "";
                }
                set { text = value; }
            }
        }

        private class FieldList : NamedList
        {
            public new Field this[string name]
            {
                get { return base[name] as Field; }
                set { base[name] = value; }
            }

            public new Field this[int index]
            {
                get { return base[index] as Field; }
                set { base[index] = value; }
            }

            public int Add(string name, SmartString value)
            {
                return base.Add(name, value);
            }

            public override object NotFound(string name)
            {
                // The placeholder shows the unknown name between question marks, so a missing
                // field is visible in the caption rather than blank.
                return new Field("?" + name + "?", TextDirection.LeftToRight);
            }

            public override object NullValue
            {
                get { return new Field("??", TextDirection.LeftToRight); }
            }
        }
    }

    //
    // tagging information
    //
    public class ChartTag
    {
        /// <summary>
        /// Links a chart shape back to the statement that owns it.
        /// </summary>
        public Stm.Statement Source; // Source statement ("parent")
        public int Index; // position in flowchart list
        public ChartTag(Stm.Statement source, int index)
        {
            Source = source;
            Index = index;
        }

        public ChartTag(Stm.Statement source)
        {
            Source = source;
            // An Index of -1 marks a tag with no position in the flowchart list.
            Index = -1;
        }

        public ChartTag()
        {
            Source = null;
            Index = -1;
        }
    }

    internal abstract class Statement : ChartItem, IExpression, IStyled
    {
        protected ExpressionList subs;
        public Exp.Status.Data SyntaxStatus;

        public Statement()
        {
            // Every statement starts with an empty sub-expression list and an Ok-by-default
            // status; subclasses replace subs with the size they need.
            subs = new ExpressionList();
            SyntaxStatus = new Status.Data();
            Layer = 2;
        }

        protected const int MinBlockPadding = 5;
        public abstract Stm.ID ID { get; }

        // *****************************************
        // IExpression
        // *****************************************

        // Sub-expressions of the statement
        public virtual ExpressionList SubExpressions => subs;

        // Initialize for execution. Assumes syntax and structure already checked.
        public virtual Exp.Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            // The base statement adds no checks and returns a default status.
            return new Exp.Status.Data();
        }

        // Evaluate one step/one-time. Determine action
        public virtual EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            // The default result means no special action: execution simply continues.
            return new EvaluateResult();
        }

        // Confirm by value that value type returned is valid for this context. Can reject value
        // as error too.
        public virtual ConfirmResult Confirm(ScopeEnviron environ, Instance values, Instance evaluatedValue)
        {
            return new ConfirmResult();
        }

        // Return area occupied by the flowchart element
        public virtual System.Drawing.Rectangle WindowArea => Window;

        // If item is "owned" by this statement, remove it and return in a new list
        public virtual StatementList RemoveByID(ID id)
        {
            // The base statement owns no statements, so it always returns an empty list.
            return new StatementList();
        }

        // Is incomplete statement?
        public virtual bool IsIncomplete => true;

        // *****************************************
        // Style
        // *****************************************
        public virtual Style Style
        {
            get { return new Style(); }
            set { }
        }

        // Compute actual style required to draw based on prefered style and current context.
        public Style GetCorrectStyle(Style defaultStyle, Program program)
        {
            // The checks run in priority order: selected, then the program's error statement, then
            // the executing statement (only when current-statement display is on), then
            // incomplete, then any syntax error, and finally the default. For example, a selected
            // statement with a syntax error is still drawn with the "Selected" style.
            Style style;

            if (IsSelected)
                style = program.Styles["Selected"];
            else if (this == program.ErrorStatement)
                style = program.Styles["Error"];
            else if (program.CurrentStatement == this && program.ShowCurrentStatement)
                style = program.Styles["Executing"];
            else if (IsIncomplete)
                style = program.Styles["Incomplete"];
            else if (SyntaxStatus.Code != Status.Code.Ok)
                style = program.Styles["Error"];
            else
                style = defaultStyle;

            // Insurance policy!
            if (style == null)
                style = new Style();

            // If a style lookup returned null, a fresh default Style is used so drawing always has
            // a style.
            return style;
        }
        
        public virtual bool ShowArrowTo()
        {
            return true;
        }
    }

    internal class StatementList : ExpressionList
    {
        public new Statement this[int index]
        {
            get { return base[index] as Statement; }
            set { base[index] = value; }
        }

        public int Add(StatementList List)
        {
            int i;

            for (i = 0; i < List.Count; i++)
                Add(List[i]);

            // Returns the index of the last item, or -1 when both lists are empty.
            return (Count - 1);
        }

        public void Insert(int index, StatementList list)
        {
            // The whole list is inserted at the index, keeping its order.
            InsertRange(index, list);
        }
    }

    public class Breakpoint : Statement
    {
        private Shape shape;
        private Spacer spacer;
        private bool alwaysBreak;
        /// <summary>
        /// Holds the trimmed condition text as the user typed it; the parsed form lives in subs[0].
        /// </summary>
        private string expressionText = "";

        public override bool ShowArrowTo()
        {
            return false;
        }

        public override ID ID => ID.Breakpoint;


        public Breakpoint()
        {
            // setup shape
            shape = new Shape(ShapeType.StopSign);
            // The tag lets a click on the shape be traced back to this Breakpoint.
            shape.Tag = new ChartTag(this);
            spacer = new Spacer(0, 0, 0, 0);

            Add(shape);
            Add(spacer);

            alwaysBreak = true;
            subs = new ExpressionList(1);
            // A single sub-expression slot, preset to the constant true, so a new breakpoint
            // always pauses.
            subs[0] = new Instance(true);
        }

        public override void Arrange(Page page)
        {
            // Layout is rebuilt from scratch: a spacer two pixels taller than the shape sits under
            // the shape, which is placed one pixel down.
            Clear();
            Add(new Spacer(0, 0, 0, shape.Height + 2));
            Add(shape);
            shape.Top = 1;
            shape.Left = 0;
            AnchorOffsetX = shape.AnchorOffsetX;
        }

        public override Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            // An empty condition without always-break is reported as Incomplete, even though
            // SetCondition gave it a status of Ok.
            if (IsIncomplete)
                return new Status.Data(Status.Code.Incomplete);
            else
                return SyntaxStatus;
        }

        public override EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            // With the new IO environment concept, we need access
            // to the output stream.
            Stream Output = environ.Stream("output");
            // Every step needs the "output" stream, because a pause posts its message there.
            if (Output == null)
                return new EvaluateResult(Status.Code.Internal,
                                          new Status.Field("Text", "Missing IO environment."));

            // a breakpoint only pauses the first time it's *reached*
            // with AlwaysBreak, always pause, else pause when true. User must
            // explicitly tell program to continue
            if (!values[0].IsBoolean) // expression must result in a boolean result type
                return new EvaluateResult(Status.Code.ShapeTypeMismatch,
                                          new Status.Field("Name", Status.Type.Name, "Breakpoint"),
                                          new Status.Field("Field", Status.Type.Name, "Conditional"),
                                          new Status.Field("Required Type", Status.Type.Name, "Boolean"),
                                          new Status.Field("Actual Type", Status.Type.Name,
                                                           values[0].TypeName()
                                              ));

            // The condition value was checked above, so only a Boolean reaches this conversion.
            var cond = values[0].ToBoolean();

            // only pauses if it's the first time and it's true!
            if ((evaluateCount == 0) && cond)
            {
                // A pause happens only on the first evaluation step (count 0) and only when the
                // condition is true. A false condition, or any later step, continues normally.
                Output.Enqueue("Breakpoint", 2.0);
                return new EvaluateResult(EvaluateAction.Pause);
            }
            else
                return new EvaluateResult();
        }

        public override void Prepare(Page page)
        {
            if (IsIncomplete)
                shape.Caption = page.Captions["Breakpoint Incomplete"];
            else
            {
                SmartString text = new SmartString();
                // The caption template is chosen by mode, and the raw expression text is supplied
                // as the "expression" field for the template to place.
                text.Text = alwaysBreak ? page.Captions["Breakpoint Always"] : page.Captions["Breakpoint When"];
                text["expression"] = expressionText;
                shape.Caption = text.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            shape.Type = page.Shapes["Breakpoint"];
            // The cast gives null when the page is not a Program.
            shape.Style = GetCorrectStyle(page.Styles["Breakpoint"], page as Program);
        }

        public override Style Style
        {
            get
            {
                return shape.Style;
            }
            set { shape.Style = value; }
        }

        public string ExpressionText
        {
            get { return expressionText; }
            // Both setters route through SetCondition, so text and mode are always re-parsed
            // together.
            set { SetCondition(value, alwaysBreak); }
        }

        public bool AlwaysBreak
        {
            get { return alwaysBreak; }
            set { SetCondition(expressionText, value); }
        }

        public void SetCondition(string expression, bool mustBreak)
        {
            ExpConverter expression_ = new ExpConverter();

            expressionText = expression.Trim();
            alwaysBreak = mustBreak;

            // When always-break is on, or the text is empty, the expression is not parsed and the
            // constant true is used. Any typed text is still stored so it survives switching the
            // mode back.
            if ((expressionText == "") || mustBreak)
            {
                subs[0] = new Instance(true); // true = always break
                SyntaxStatus = new Status.Data(Status.Code.Ok); // no error
            }
            else
            {
                expression_.Parse(expressionText);
                // A parse failure leaves the status as an error and subs[0] holding the empty
                // placeholder expression that ExpConverter sets on failure.
                SyntaxStatus = expression_.Status;
                subs[0] = expression_.Expression; // (conditional) expression
            }
        }

        public override bool IsIncomplete
        {
            get { return (expressionText == "") && !alwaysBreak; }
        }
    }

    public class Clear : Statement
    {
        private Shape shape;


        public override string ToString()
        {
            return "Clear";
        }


        public override ID ID => ID.Clear;


        public Clear()
        {
            shape = new Shape(ShapeType.Eraser, "Clear");
            shape.Tag = new ChartTag(this);
            Add(shape);
            // Clear has no operands, so its sub-expression list stays empty.
            subs = new ExpressionList(); // no expressions in this statement
        }

        public override Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            return SyntaxStatus;
        }

        public override EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            // With the new IO environment concept, we need access
            // to the turtle graphics module.
            Stream Output = environ.Stream("turtle");
            // Clearing goes to the "turtle" stream rather than "output".
            if (Output == null)
                return new EvaluateResult(Status.Code.Internal,
                                          new Status.Field("Text", "Missing IO environment."));

            Output.Enqueue("clear", 0.0);
            return new EvaluateResult();
        }

        public override bool IsIncomplete => false;

        public override void Prepare(Page page)
        {
            SmartString text = new SmartString();
            text.Text = page.Captions["Clear"];
            shape.Caption = text.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            shape.Type = page.Shapes["Clear"];
            shape.Style = GetCorrectStyle(page.Styles["Output"], page as Program);
        }

        public override Style Style
        {
            get { return shape.Style; }
            set { shape.Style = value; }
        }
    }

    public class Close : Statement
    {
        /// <summary>
        /// Selects which stream is closed, "read" or "write"; new statements default to Read.
        /// </summary>
        public Stream.AccessMode Mode;
        private Shape shape;

        public override string ToString()
        {
            return "Close " + Mode.ToString();
        }

        public override ID ID => ID.Close;

        public Close()
        {
            Mode = Stream.AccessMode.Read;
            
            shape = new Shape(ShapeType.Close, "Close");
            shape.Tag = new ChartTag(this);
            Add(shape);
            subs = new ExpressionList(); // no expressions in this statement
        }

        public override Status.Data Initialize(ScopeEnviron environ, Instance values)
        {
            if (IsIncomplete)
                return new Status.Data(Status.Code.Incomplete);
            else
                return SyntaxStatus;
        }

        public override EvaluateResult Evaluate(int evaluateCount, ScopeEnviron environ, Instance values)
        {
            Stream stream;

            // Any Mode other than Write uses the "read" stream.
            if (Mode == Stream.AccessMode.Write)
                stream = environ.Stream("write");
            else
                stream = environ.Stream("read");

            if (stream == null)
                return new EvaluateResult(Status.Code.Internal,
                                          new Status.Field("Text", "Missing IO environment."));

            // make sure this stream matches this statement
            if (stream.Mode != Mode)
                return new EvaluateResult(Status.Code.FileInvalidMode,
                                          new Status.Field("Current Mode", Status.Type.Name, stream.Mode.ToString()),
                                          new Status.Field("Attempted Mode", Status.Type.Name, Mode.ToString()));

            // The stream must have been opened in the same mode as this statement; otherwise
            // FileInvalidMode is returned with both modes, and the stream is left open.
            stream.Close();
            return new EvaluateResult();
        }

        public override bool IsIncomplete => false;

        public override void Prepare(Page page)
        {
            if (IsIncomplete)
                shape.Caption = page.Captions["Open Incomplete"];
            else
            {
                SmartString text = new SmartString();
                // Any mode other than Read maps to the "Close Write" caption.
                text.Text = page.Captions[captionName()];
                shape.Caption = text.ToWrapped(page.MaxTextWidthRatio, page.Font, page.TextDirection);
            }

            shape.Type = page.Shapes["Close"];
            shape.Style = GetCorrectStyle(page.Styles["Assign"], page as Program);
        }

        private string captionName()
        {
            string name;
            switch (Mode)
            {
                case Stream.AccessMode.Read:
                    name = "Close Read";
                    break;
                case Stream.AccessMode.Write:
                default:
                    name = "Close Write";
                    break;
            }
            return name;
        }

        public override Style Style
        {
            get { return shape.Style; }
            set { shape.Style = value; }
        }
    }

    public partial class ExpConverter
    {
        private TokenLookupList table;
        public IExpression Expression;
        public Exp.Status.Data Status;

        public ExpConverter()
        {
            loadTable();
        }

        private void loadTable()
        {
            table = new TokenLookupList();

            // token list -- first is shortest version. Non mutually-exclusive tests must
            // come first
            table.Add(new TokenLookup(")", ID.ParenClose, -1)); // function (uses as delimiter)
            // Each entry is a spelling, an operator ID and a precedence. Higher numbers bind
            // tighter: comma 0, or 1, and 2, comparisons 3, concatenation 4, additive 5,
            // multiplicative 6, exponent 7, unary 8, and call and array access 50. Brackets use
            // -1.
            table.Add(new TokenLookup("(", ID.ParenOpenExp, -1)); // ; implicit grouping
            table.Add(new TokenLookup("[", ID.BracketOpen, -1));
            table.Add(new TokenLookup("]", ID.BracketClose, -1));
            table.Add(new TokenLookup(",", ID.Comma, 0)); // array indicies separator (fixed)

            table.Add(new TokenLookup("or", ID.Or, 1));
            table.Add(new TokenLookup("||", ID.Or, 1));
            table.Add(new TokenLookup("∨", ID.Or, 1));

            table.Add(new TokenLookup("and", ID.And, 2));
            table.Add(new TokenLookup("&&", ID.And, 2));
            table.Add(new TokenLookup("∧", ID.And, 2));

            table.Add(new TokenLookup("<", ID.LessThan, 3));
            table.Add(new TokenLookup(">", ID.GreaterThan, 3));
            table.Add(new TokenLookup("<=", ID.LessEqualThan, 3));
            table.Add(new TokenLookup("≤", ID.LessEqualThan, 3));
            table.Add(new TokenLookup(">=", ID.GreaterEqualThan, 3));
            table.Add(new TokenLookup("≥", ID.GreaterEqualThan, 3));
            // Both "=" and "==" test equality; this table has no assignment operator.
            table.Add(new TokenLookup("=", ID.Equal, 3));
            table.Add(new TokenLookup("==", ID.Equal, 3));
            table.Add(new TokenLookup("!=", ID.NotEqual, 3));
            table.Add(new TokenLookup("<>", ID.NotEqual, 3));
            table.Add(new TokenLookup("≠", ID.NotEqual, 3));

            table.Add(new TokenLookup("&", ID.Concatenation, 4));
            table.Add(new TokenLookup("+", ID.Add, 5));
            // The ASCII hyphen is subtraction, while the Unicode minus sign below is unary
            // negation.
            table.Add(new TokenLookup("-", ID.Substract, 5));
            table.Add(new TokenLookup("*", ID.Multiply, 6));
            table.Add(new TokenLookup("×", ID.Multiply, 6));
            table.Add(new TokenLookup("∗", ID.Multiply, 6));
            table.Add(new TokenLookup("/", ID.Divide, 6));
            table.Add(new TokenLookup("÷", ID.Divide, 6));
            table.Add(new TokenLookup("⁄", ID.Divide, 6));
            table.Add(new TokenLookup("∕", ID.Divide, 6));
            table.Add(new TokenLookup("%", ID.Modulus, 6));
            table.Add(new TokenLookup("mod", ID.Modulus, 6));
            table.Add(new TokenLookup("^", ID.Exponent, 7));
            table.Add(new TokenLookup("↑", ID.Exponent, 7));
            table.Add(new TokenLookup("⭡", ID.Exponent, 7));

            table.Add(new TokenLookup("−", ID.Negative, 8));
            table.Add(new TokenLookup("!", ID.Not, 8));
            table.Add(new TokenLookup("not", ID.Not, 8));
            table.Add(new TokenLookup("¬", ID.Not, 8));

            // Call and array have no spelling; they are listed only so that prec can find their
            // precedence by ID.
            table.Add(new TokenLookup("", ID.Call, 50));
            table.Add(new TokenLookup("", ID.Array, 50));
        }

        public bool Parse(String source)
        {
            // The string is wrapped in a StringStream and passed to the stream overload.
            return Parse(new StringStream(source));
        }

        public bool Parse(StringStream source)
        {
            TokenList tokenList = new TokenList();

            // tokenize
            Exp.Status.Data tokenStatus = tokenize(tokenList, source);

            // check internal infix structure
            Exp.Status.Data structureStatus = tokenList.CheckInfixStructure();

            // Both the tokenizing step and the structure check always run, but a tokenizing error
            // is reported ahead of a structural one. The shunting-yard step runs only when both
            // pass.
            if (tokenStatus.IsError)
            {
                // On failure, Expression is an empty-string instance rather than null, so callers
                // can always store it.
                Expression = new Instance("");
                Status = tokenStatus; // base surface syntax problem
            }
            else if (structureStatus.IsError)
            {
                Expression = new Instance("");
                Status = structureStatus; // structural problem
            }
            else
            {
                try
                {
                    Expression = shuntingYard(tokenList);
                    Status = new Exp.Status.Data();
                }
                catch (Exception e) // error in rpn recursion trow, return result as error
                {
                    // Any exception thrown while building the expression becomes an Internal
                    // status carrying the exception message, so Parse itself does not throw from
                    // this step.
                    Expression = new Instance("");
                    Status = new Exp.Status.Data(Exp.Status.Code.Internal, new Exp.Status.Field("Text", e.Message));
                }
            }

            // Returns true exactly when Status holds no error; the same outcome is kept in Status
            // for callers that need the details.
            return !Status.IsError;
        }

        private int prec(ID id)
        {
            // Several spellings share an ID, but each one has the same precedence, so whichever
            // entry Find matches gives the same result.
            return table.Find(id).Precedence;
        }

        // convert a hex string to decimal
        private string fromHexToDecimal(string hex)
        {
            long number;
            string toReturn;
            // Parses the text as base 16 into a 64-bit integer; for example "FF" gives "255" and
            // "1A" gives "26". Text that is not valid hex makes Convert throw.
            number = Convert.ToInt64(hex, 16);
            toReturn = number.ToString();
            return toReturn;
        }
    }
}
