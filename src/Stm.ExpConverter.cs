/*
 * Turns the text of an expression into an expression tree. readToken lexes characters pulled from
 * a StringStream. tokenize drops whitespace and passes each token to TokenList.AddInfix, which
 * rewrites tokens whose meaning depends on what precedes them: unary minus, call and array names,
 * and empty argument lists. CheckInfixStructure checks token order and bracket balance, and
 * shuntingYard folds the infix list into IExpression nodes through toExpValue, toExpUnary and
 * toExpBinary, ranking operators by prec plus 100 per enclosing bracket. GetIdentifierType and
 * IsReserved classify names, VarConverter accepts only a single, optionally subscripted, variable
 * reference, and Comment sets up a flowchart statement's shape and side line.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Linq;
using static Exp;
using Flowchart;
using Generator;
namespace Flowgorithm;

static partial class Stm
{
    //-----------------------------------
    #region Expression Converter for Statements
    public partial class ExpConverter
    {
        #region Private Members

        // token types to distinguish between them when making infix expression list
        enum Type
        {
            /// <summary>
            /// Category for ids that Token.Type has no case for, Error and Whitespace; CanSucceed
            /// never accepts a token of this category.
            /// </summary>
            Error,      // something didn't read correctly
            /// <summary>
            /// Category of the placeholder token that TokenList and TokenStack hand out for an
            /// out-of-range index or an empty stack. At the start of a list it therefore behaves
            /// like an operator position: a following '-' becomes unary and a value may follow.
            /// </summary>
            Nothing,    // special for unary opearator preceeding ')'. 
            /// <summary>
            /// CanSucceed has no case for this category, so a token of it is never accepted in a
            /// list.
            /// </summary>
            EOF,        // special for testing unary operator preceeding token
            Comma,      // 2 operands required
            Binary,     // 2 operands required
            Unary,      // 1 operand required
            ParenOpen,  // '(', also needed within code after unary operators to test arguments
            ParenClose, // ')', outside the code tests for extra open paren/brackets.
            BracketOpen,// '['
            BracketClose,// ']'
            /// <summary>
            /// Identifiers, number and string literals, and the EmptyList marker; shuntingYard
            /// moves these straight onto the operand stack.
            /// </summary>
            Value
        }

        // token id's to determine expressions to create after infix->postfix conversion
        enum ID
        {
            /// <summary>
            /// Id of the placeholder tokens returned for out-of-range indexes and empty stacks;
            /// Token.Type maps it to Type.Nothing.
            /// </summary>
            Nothing,

            //these don't enter shunting yard
            Error,
            /// <summary>
            /// Produced one character at a time by readToken and dropped by tokenize, so it never
            /// reaches a TokenList.
            /// </summary>
            Whitespace,
            /// <summary>
            /// Inserted by AddInfix between a call's '(' and ')' so that "f()" still has an
            /// operand; toExpValue turns it into an empty ExpressionList.
            /// </summary>
            EmptyList,

            EOF,
            Identifier,
            NumberLiteral,
            StringLiteral,
            /// <summary>
            /// Call and Array are never read from text; AddInfix retags an Identifier with them
            /// when '(' or '[' follows. Both count as prefix unary operators whose operand is the
            /// argument list or the subscript.
            /// </summary>
            Call,
            Array,
            ParenOpenExp,       //tools need this to show what the open is for
            ParenOpenCall,      //tools need this to show what the open is for
            ParenClose,
            BracketOpen,
            BracketClose,
            Comma,
            /// <summary>
            /// Read for every '-'; AddInfix replaces it with Negative when it begins an operand.
            /// </summary>
            Substract, //binary
            Multiply,
            Modulus,
            Divide,
            Concatenation,
            Exponent,
            /// <summary>
            /// Produced only by AddInfix, never by the lookup table directly.
            /// </summary>
            Negative,  // unary
            Or,
            And,
            Not,       // unary
            Add,
            LessThan,
            LessEqualThan,
            GreaterThan,
            GreaterEqualThan,
            Equal,
            NotEqual
        }

        // things that have names.
        class TokenLookup
        {
            public string Text;
            /// <summary>
            /// Set through the constructors; the two-argument constructor gives 100.
            /// </summary>
            public int Precedence;
            /// <summary>
            /// Holds the token id produced when Text is matched, not a Type category.
            /// </summary>
            public ID Type;

            public TokenLookup(string text, ID type)
            {
                Text = text;
                Type = type;
                Precedence = 100;
            }

            public TokenLookup(string text, ID type, int precedence)
            {
                Text = text;
                Type = type;
                Precedence = precedence;
            }
        }

        // A list of things with names.  At the moment, it's simple ArrayList.
        // Find is case insensitive
        class TokenLookupList
        {
            /// <summary>
            /// Entries stay in insertion order and both FindIndex overloads stop at the first hit,
            /// so with duplicate text or id the earlier entry wins.
            /// </summary>
            private ArrayList list;

            public TokenLookupList()
            {
                list = new ArrayList();
            }

            public void Add(TokenLookup op)
            {
                list.Add(op);
            }

            public TokenLookup this[int index]
            {
                get
                {
                    return list[index] as TokenLookup;
                }
            }

            /// <summary>
            /// Same search as FindIndex(ID), but returns null instead of -1 when nothing matches.
            /// </summary>
            public TokenLookup Find(ID type)
            {
                int index = FindIndex(type);
                if (index == -1)
                    return null;
                return this[index];
            }

            /// <summary>
            /// Same search as FindIndex(string), but returns null instead of -1 when nothing
            /// matches.
            /// </summary>
            public TokenLookup Find(string text)
            {
                int index = FindIndex(text);
                if (index == -1)
                    return null;
                return this[index];
            }

            /// <summary>
            /// Whole-text match ignoring case; the loop stops once index is set, and -1 means no
            /// entry matches.
            /// </summary>
            public int FindIndex(string text)
            {
                int index = -1;
                for (int i = 0; index == -1 && i < list.Count; i++)
                {
                    if ((list[i] as TokenLookup).Text.Equals(text, StringComparison.OrdinalIgnoreCase))
                        index = i;
                }
                return index;
            }

            /// <summary>
            /// Returns the position of the first entry with this id, or -1.
            /// </summary>
            public int FindIndex(ID type)
            {
                int index = -1;
                for (int i = 0; index == -1 && i < list.Count; i++)
                {
                    if (this[i].Type == type)
                        index = i;
                }
                return index;
            }

            /// <summary>
            /// Counts entries whose text begins with partial, ignoring case; the loop visits every
            /// entry. readToken treats a count of at least one as "the symbol may still grow".
            /// </summary>
            public int CountThatStartWith(string partial)
            {
                TokenLookup item = null;
                int index = 0;
                int count = 0;
                while (item == null && index < list.Count)
                {
                    if ((list[index] as TokenLookup).Text.StartsWith(partial, StringComparison.OrdinalIgnoreCase))
                        count++;
                    index++;
                }
                return count;
            }
        }

        // A list of things that have been read as tokens from the source.
        class TokenList
        {
            private ArrayList list;

            public TokenList()
            {
                // Clear swaps in a new ArrayList rather than emptying the old one.
                Clear();
            }

            public void Clear()
            {
                list = new ArrayList();
            }

            public Token this[int index]
            {
                get
                {
                    // An out-of-range index, including -1, yields a fresh Nothing token instead of
                    // throwing; CheckInfixStructure reads this[i - 1] for the first token and gets
                    // this placeholder.
                    if (index >= 0 && index < list.Count)
                        return list[index] as Token;
                    else
                        return new Token("", ID.Nothing);
                }
            }

            public int Count { get { return list.Count; } }

            /// <summary>
            /// Debug text of the form "text:ID  " per token, for example "a:Identifier  +:Add  ".
            /// </summary>
            public override string ToString()
            {
                int i;
                string temp = "";
                for (i = 0; i < list.Count; i++)
                {
                    temp = temp + this[i].Text + ":" + this[i].ID.ToString() + "  ";
                }
                return temp;
            }

            public Token Last
            {
                get
                {
                    // Returns the stored token itself, so AddInfix can retag it in place; on an
                    // empty list the Nothing token is detached, and changing it has no effect.
                    if (list.Count >= 1)
                        return (list[list.Count - 1] as Token);
                    else
                        return new Token("", ID.Nothing);
                }
            }

            /// <summary>
            /// Appends one token after inspecting the token before it, resolving meanings that
            /// depend on position.
            /// </summary>
            public void AddInfix(Token item)
            {
                Token last = Last;
                switch (item.ID)
                {
                    case ID.Substract:
                        // A '-' is unary when nothing that ends an operand precedes it: the start
                        // of the list, a comma, an operator or an open bracket. In "2*-3" the
                        // previous '*' is Binary, so Negative is stored; in "a-3" the previous
                        // token is a Value, so Substract stays binary.
                        switch (last.Type)
                        {
                            case Type.Nothing:
                            case Type.Comma:
                            case Type.Binary:
                            case Type.Unary:
                            case Type.ParenOpen:
                            case Type.BracketOpen:
                                list.Add(new Token("-", ID.Negative)); // unary
                                break;
                            default:
                                list.Add(item); // binary
                                break;
                        }
                        break;
                    case ID.BracketOpen:
                        // "a[" retags the identifier a as Array in place. Any other '[' is added
                        // unchanged, and CanSucceed rejects it later.
                        if (last.ID == ID.Identifier)
                            last.ID = ID.Array;
                        list.Add(item);
                        break;
                    case ID.ParenOpenExp:
                        // "f(" retags f as Call and stores the paren as ParenOpenCall with the
                        // same text; a '(' after anything else stays ParenOpenExp.
                        if (last.ID == ID.Identifier)
                        {
                            last.ID = ID.Call;
                            list.Add(new Token(item.Text, ID.ParenOpenCall));
                        }
                        else
                            list.Add(item);
                        break;
                    case ID.ParenClose:
                        // For "f()" an "@" EmptyList value goes between the parens, so the call
                        // gets an operand and the ')' follows a value as CanSucceed requires.
                        if (last.ID == ID.ParenOpenCall)
                            list.Add(new Token("@", ID.EmptyList));
                        list.Add(item);
                        break;
                    default:
                        list.Add(item);
                        break;
                }
            }

            // this doesn't check source range, has to apply to shunting yard too
            public Status.Data CheckInfixStructure()
            {
                // Walks the list once, checking each token against its predecessor with CanSucceed
                // and tracking open parens and brackets on a TokenStack. It returns the default
                // status on success, SyntaxUnexpected with the offending text, or SyntaxEnd for an
                // empty or unfinished expression.
                Status.Data status = new Status.Data();
                int i;
                Token item, last;
                TokenStack s = new TokenStack();

                for (i = 0; i < Count && !status.IsError; i++)
                {
                    item = this[i];  //current token
                    last = this[i - 1];
                    // For i = 0 the predecessor is the Nothing placeholder, so the first token
                    // must be a value, a unary operator or an open paren.
                    if (!item.CanSucceed(last))
                    {
                        status = new Status.Data(Exp.Status.Code.SyntaxUnexpected, new Status.Field("Text", item.Text));
                        // Setting i to Count ends the loop at once; the IsError test in the loop
                        // condition would also stop it on the next pass.
                        i = Count; //bail
                    }
                    else
                        switch (item.Type)
                        {
                            case Type.Comma:
                                // A comma is accepted only when the innermost open bracket is a
                                // call's '(', so "(a,b)" and "a[1,2]" both give SyntaxUnexpected;
                                // TokenStack.Top returns Nothing on an empty stack, so a top-level
                                // comma fails the same way.
                                if (s.Top().ID != ID.ParenOpenCall)
                                    status = new Status.Data(Exp.Status.Code.SyntaxUnexpected, new Status.Field("Text", item.Text));
                                break;
                            case Type.ParenOpen:
                                s.Push(item);
                                break;
                            case Type.ParenClose:
                                // ')' closes either kind of paren but not '[', so "a[1)" fails
                                // here.
                                if (s.Top().ID == ID.ParenOpenCall || s.Top().ID == ID.ParenOpenExp)
                                    s.Pop();
                                else
                                    status = new Status.Data(Exp.Status.Code.SyntaxUnexpected, new Status.Field("Text", item.Text));
                                break;
                            case Type.BracketOpen:
                                s.Push(item);
                                break;
                            case Type.BracketClose:
                                if (s.Top().ID == ID.BracketOpen)
                                    s.Pop();
                                else
                                    status = new Status.Data(Exp.Status.Code.SyntaxUnexpected, new Status.Field("Text", item.Text));
                                break;
                        }
                }
                if (!status.IsError)
                {
                    // Three end conditions give SyntaxEnd: no tokens, an unclosed bracket, or a
                    // last token that cannot end an operand. For example, "a +" ends on a Binary
                    // token.
                    if (Count == 0) status = new Status.Data(Exp.Status.Code.SyntaxEnd);
                    else if (s.Count != 0) status = new Status.Data(Exp.Status.Code.SyntaxEnd);
                    else if (Last.Type != Type.Value && Last.Type != Type.ParenClose && Last.Type != Type.BracketClose)
                        status = new Status.Data(Exp.Status.Code.SyntaxEnd);
                }
                return status;
            }
        }

        // Stacks.  Just wrappers around .Net stack.
        class TokenStack
        {
            /// <summary>
            /// Pop and Top on an empty stack return a Nothing token, so callers can compare
            /// Top().ID without checking Count first.
            /// </summary>
            private Stack stack;

            public TokenStack()
            {
                stack = new Stack();
            }

            public void Push(Token token)
            {
                stack.Push(token);
            }

            public Token Pop()
            {
                if (stack.Count == 0)
                    return new Token("", ID.Nothing);
                else
                    return stack.Pop() as Token;
            }

            public Token Top()
            {
                if (stack.Count == 0)
                    return new Token("", ID.Nothing);
                else
                    return stack.Peek() as Token;
            }

            public int Count { get { return stack.Count; } }
        }

        /// <summary>
        /// Operand stack for shuntingYard: Pop returns null when empty, while Top uses Stack.Peek,
        /// which throws InvalidOperationException on an empty stack.
        /// </summary>
        class ExpStack
        {
            private Stack stack;

            public ExpStack()
            {
                stack = new Stack();
            }

            public void Push(Exp.IExpression item)
            {
                stack.Push(item);
            }

            public Exp.IExpression Pop()
            {
                if (stack.Count >= 1)
                    return stack.Pop() as Exp.IExpression;
                else
                    return null;
            }

            public int Count { get { return stack.Count; } }

            public IExpression Top()
            {
                return stack.Peek() as Exp.IExpression;
            }
        }

        // Tokens produced by StringStream
        class Token
        {
            public string Text;
            public ID ID;
            /// <summary>
            /// Zero except for operator tokens rebuilt in shuntingYard, where it holds prec plus
            /// 100 for each enclosing bracket.
            /// </summary>
            public int Level;

            public Token(char ch, ID type)
            {
                Text = ch.ToString();
                this.ID = type;
                Level = 0;
            }

            public Token(string text, ID type)
            {
                Text = text;
                this.ID = type;
                Level = 0;
            }

            public Token(string text, ID type, int level)
            {
                Text = text;
                this.ID = type;
                Level = level;
            }

            public Token(TokenLookup lookup)
            {
                Text = lookup.Text;
                this.ID = lookup.Type;
                Level = 0;
            }

            /// <summary>
            /// Groups ids into the categories used by AddInfix, CanSucceed and shuntingYard. Ids
            /// without a case, Error and Whitespace, fall to Type.Error.
            /// </summary>
            public Type Type
            {
                get
                {
                    switch (ID)
                    {
                        case ID.Identifier:
                        case ID.NumberLiteral:
                        case ID.StringLiteral:
                        case ID.EmptyList:
                            return Type.Value;
                        case ID.Substract:
                        case ID.Multiply:
                        case ID.Modulus:
                        case ID.Divide:
                        case ID.Concatenation:
                        case ID.Exponent:
                        case ID.Add:
                            return Type.Binary;
                        case ID.Or:
                        case ID.And:
                        case ID.LessThan:
                        case ID.LessEqualThan:
                        case ID.GreaterThan:
                        case ID.GreaterEqualThan:
                        case ID.Equal:
                        case ID.NotEqual:
                            return Type.Binary;
                        case ID.ParenOpenExp:
                        case ID.ParenOpenCall:
                            return Type.ParenOpen;
                        case ID.BracketOpen:
                            return Type.BracketOpen;
                        case ID.ParenClose:
                            return Type.ParenClose;
                        case ID.BracketClose:
                            return Type.BracketClose;
                        case ID.Call:
                        case ID.Array:
                        case ID.Negative:
                        case ID.Not:
                            return Type.Unary;
                        case ID.Comma:
                            return Type.Comma;
                        case ID.EOF: return Type.EOF;
                        case ID.Nothing: return Type.Nothing;
                        default: return Type.Error;
                    }
                }
            }

            public override string ToString()
            {
                return Text;
            }

            // this needs to be separate from the parser,
            // so the parser can have a better error message rather than 'syntax unexpected'
            // This is used iteratively in TokenList.CheckInfixStructure
            public bool CanSucceed(Token previous)
            {
                // Binary operators, commas and closing brackets need a token that ends an operand
                // before them: a value, ')' or ']'. Unary operators, open parens and values need
                // an operand start: the beginning of the list, a comma, an operator or an open
                // bracket. '[' needs an Array. Anything else, such as Error or EOF, is refused. In
                // "a b", for example, a Value follows a Value and is refused.
                bool can = false;
                switch (Type)
                {
                    case Type.Binary:
                    case Type.Comma:
                        switch (previous.Type)
                        {
                            case Type.ParenClose:
                            case Type.Value:
                            case Type.BracketClose:
                                can = true;
                                break;
                        }
                        break;
                    case Type.Unary:
                    case Type.ParenOpen:
                    case Type.Value:
                        switch (previous.Type)
                        {
                            case Type.Nothing:
                            case Type.Comma:
                            case Type.Binary:
                            case Type.Unary:
                            case Type.ParenOpen:
                            case Type.BracketOpen:
                                can = true;
                                break;
                        }
                        break;
                    case Type.ParenClose:
                    case Type.BracketClose:
                        switch (previous.Type)
                        {
                            case Type.ParenClose:
                            case Type.Value:
                            case Type.BracketClose:
                                can = true;
                                break;
                        }
                        break;
                    case Type.BracketOpen:
                        // So indexing works only on an identifier that AddInfix retagged, and
                        // "(a)[1]" is refused.
                        can = (previous.ID == ID.Array);
                        break;
                }
                return can;
            }
        }

        // Smart wrapper around string to allow peeking and testing
        // Also collects character positions
        public class StringStream
        {
            private string text;
            /// <summary>
            /// Index of the next unread character; Read stops advancing once it reaches
            /// text.Length.
            /// </summary>
            private int position;

            public StringStream(string text)
            {
                this.text = text;
                position = 0;
            }

            /// <summary>
            /// Peeks without consuming and returns '\0' past the end, which acts as the end marker.
            /// </summary>
            public char Next()
            {
                if (position < text.Length)
                    return text[position];
                else
                    return '\0';
            }

            /// <summary>
            /// Like Next, but consumes the character; at the end it returns '\0' without moving.
            /// </summary>
            public char Read()
            {
                char ch;
                if (position < text.Length)
                    ch = text[position];
                else
                    return '\0';
                position++;
                return ch;
            }

            public bool Done()
            {
                return position >= text.Length;
            }

            /// <summary>
            /// The '\0' test keeps the end marker out. char.IsLetter and char.IsNumber cover all of
            /// Unicode, so 'π' starts a word and non-ASCII digits count as numbers.
            /// </summary>
            public bool NextIsLetter() { char ch = Next(); return char.IsLetter(ch) && ch != (char)0; }
            public bool NextIsWhitespace() { char ch = Next(); return char.IsWhiteSpace(ch) && ch != (char)0; }
            public bool NextIsNumber() { char ch = Next(); return char.IsNumber(ch) && ch != (char)0; }
            public bool NextIsNumberOrPeriod() { char ch = Next(); return (char.IsNumber(ch) || ch == '.') && ch != (char)0; }
            public bool NextIsAlphaNumeric() { char ch = Next(); return (char.IsLetter(ch) || char.IsNumber(ch)) && ch != (char)0; }
            /// <summary>
            /// Accepts a to f in either case or any char.IsNumber digit.
            /// </summary>
            public bool NextIsValidHex() { char ch = char.ToLower(Next()); return (ch == 'a' || ch == 'b' || ch == 'c' || ch == 'd' || ch == 'e' || ch == 'f' || char.IsNumber(ch)) && ch != (char)0; }
            /// <summary>
            /// Lists the code of each character in hex, each followed by two spaces.
            /// </summary>
            public string DebugHexValues()
            {
                string temp = "";
                for (int i = 0; i < text.Length; i++)
                    temp = temp + ((int)text[i]).ToString("X") + "  ";
                return temp;
            }
        }

        #endregion

        #region Public

        // tokenizer                // infix - postfix transition (shunting yard)
        private Token readToken(StringStream source)
        {
            // Reads exactly one token: a single whitespace character, a word, a string literal, a
            // number, or the longest symbol the table allows. Every branch consumes at least one
            // character, which keeps tokenize's loop moving toward the end.
            string s = "";
            Token token = new Token("?", ID.Error);
            if (source.NextIsWhitespace())  // whitespace is whitespace
            {
                token = new Token(source.Read(), ID.Whitespace);
            }
            else
            {
                TokenLookup op;
                if (source.NextIsLetter())
                {
                    // A word starts with a letter and continues through letters and digits, so
                    // "x2" is one word while '_' ends the word and is read next as a symbol.
                    while (!source.Done() && source.NextIsAlphaNumeric()) // can't start with number
                        s = s + source.Read();
                    // The table match ignores case; a word with no match becomes an Identifier
                    // that keeps its original spelling.
                    op = table.Find(s); // keywords/operators only have letters, auto includes parens
                    if (op == null)
                        token = new Token(s, ID.Identifier);
                    else
                        token = new Token(op);
                }
                else if (source.Next() == '"')
                {
                    source.Read();  // skip "
                    // There are no escapes: the literal runs to the next quote, a newline or the
                    // end. An unterminated "ab yields an Error token whose text includes the
                    // opening quote, and the newline is left unread.
                    while (!source.Done() && source.Next() != '"' && source.Next() != '\n')
                        s = s + source.Read();
                    if (source.Next() == '"')
                    {
                        source.Read();
                        token = new Token(s, ID.StringLiteral);
                    }
                    else
                        token = new Token("\"" + s, ID.Error);
                }
                else if (source.NextIsNumberOrPeriod())
                {
                    // Digits and periods are collected greedily and then validated, so "1.2.3" is
                    // read as one piece and reported whole as an error.
                    while (source.NextIsNumberOrPeriod())
                        s = s + source.Read();
                    if (isValidNumber(s))
                        token = new Token(s, ID.NumberLiteral);
                    else
                        token = new Token(s, ID.Error);
                }
                else //symbols
                {
                    s = s + source.Read();  // start with at LEAST one char
                    // Grows the symbol while some table entry still starts with the longer text.
                    // If the table held "<" and "<=", the input "<=" would be read as one token.
                    // If the longest run is only a prefix of an entry, the Find call below fails
                    // and the token is an Error.
                    while (table.CountThatStartWith(s + source.Next()) >= 1 && !source.Done())
                        s = s + source.Read();
                    op = table.Find(s);
                    if (op == null)
                        token = new Token(s, ID.Error);
                    else
                        token = new Token(op);
                }
            }
            return token;
        }
        /// <summary>
        /// Appends tokens to list until the source is exhausted or the first lexical error occurs.
        /// On error it returns LexicalError with the bad text; tokens read before the error stay in
        /// the list, and the list is not cleared first.
        /// </summary>
        private Status.Data tokenize(TokenList list, StringStream source)
        {
            bool error = false;
            Token token;
            Status.Data status = new Status.Data();
            while (!error && !source.Done())
            {
                token = readToken(source);  // This is a finite state machine.  Allows peeking

                if (token.ID == ID.Error)
                {
                    status = new Status.Data(Exp.Status.Code.LexicalError, new Status.Field("Text", token.Text));
                    error = true;
                }
                else if (token.ID != ID.Whitespace)
                    list.AddInfix(token); // The post processing fixes int-short to binary/unary and count to index.
            }
            return status;
        }
        /// <summary>
        /// Accepts ASCII digits with at most one period, and the period may not be last: ".5"
        /// passes, while "5." and "1.2.3" fail. char.IsNumber digits outside 0 to 9 fall to default
        /// and fail.
        /// </summary>
        private bool isValidNumber(string text)
        {
            int dotCount = 0;
            int i;
            bool valid = true;
            for (i = 0; i < text.Length && valid; i++)
                switch (text[i])
                {
                    case '0':
                    case '1':
                    case '2':
                    case '3':
                    case '4':
                    case '5':
                    case '6':
                    case '7':
                    case '8':
                    case '9': break;
                    case '.':
                        dotCount++;
                        if (dotCount > 1 || i == text.Length - 1)
                            valid = false;
                        break;
                    default: valid = false; break;
                }
            return valid;
        }

        /// <summary>
        /// Converts the infix list to an expression tree with an operator stack and an operand
        /// stack, reducing each popped operator straight into an IExpression instead of emitting
        /// postfix text.
        /// </summary>
        private IExpression shuntingYard(TokenList input)
        {
            TokenStack opers = new TokenStack();
            ExpStack operands = new ExpStack();
            // Nesting offset: +100 for each open paren or bracket and -100 for each close, added
            // to every operator's prec.
            int paren = 0;
            Token z, y, x;
            IExpression right, left;
            // Returned unchanged when the operands do not reduce to exactly one expression.
            Exp.IExpression expression = new Instance("");
            bool abort = false;
            int i;
            for (i = 0; i < input.Count && !abort; i++)
            {
                z = input[i];  // z is known token not yet placed on a stack.
                switch (z.Type)
                {
                    case Type.Value:  // move immediately to operand stack
                        operands.Push(toExpValue(z));
                        break;
                    case Type.ParenOpen:
                    case Type.BracketOpen:
                        // Brackets are never pushed; they only shift the level of the operators
                        // after them. In "(a+b)*c" the '+' sits 100 above its base prec and is
                        // popped when '*' arrives, as long as prec values differ by less than 100.
                        paren = paren + 100;
                        break;
                    case Type.ParenClose:
                    case Type.BracketClose:
                        paren = paren - 100;
                        break;
                    case Type.Comma:
                    case Type.Binary:
                    case Type.Unary:
                        // operators: move stack to operand until we find someone smaller than me, then push me.
                        x = new Token(z.Text, z.ID, prec(z.ID) + paren);  // operator stack top may be an
                        // Unary operators are prefix, and their operand has not been read yet, so
                        // they pop nothing. Other operators pop while the top's Level is greater
                        // than or equal to their own, which groups equal levels to the left:
                        // "a-b-c" becomes (a-b)-c, and "2^3^2" becomes (2^3)^2.
                        while (x.Type != Type.Unary && opers.Count >= 1 && opers.Top().Level >= x.Level) // operator with lower precedence (before me)
                        {
                            y = opers.Pop();  // then it goes on operand stack.
                            switch (y.Type)
                            {
                                case Type.Comma:
                                case Type.Binary:
                                    // Right is popped first because it was pushed last.
                                    right = operands.Pop();
                                    left = operands.Pop();
                                    operands.Push(toExpBinary(y, left, right));
                                    break;
                                case Type.Unary:
                                    right = operands.Pop();
                                    operands.Push(toExpUnary(y, right));
                                    break;
                            }
                        }
                        // Pushed with its computed Level, so later comparisons include the nesting
                        // offset.
                        opers.Push(x);
                        break;
                } // switch token.Type
            } // for every item in the list

            // empty the stack into operand stack.  Usually not many operators.
            while (opers.Count >= 1)
            {
                // Leftover operators are reduced from the top down, so the most recently pushed
                // binds tightest.
                y = opers.Pop();
                switch (y.Type)
                {
                    case Type.Comma:
                    case Type.Binary:
                        right = operands.Pop();
                        left = operands.Pop();
                        operands.Push(toExpBinary(y, left, right));
                        break;
                    case Type.Unary:
                        right = operands.Pop();
                        operands.Push(toExpUnary(y, right));
                        break;
                }
            }
            // Any count other than one, including zero after an empty list, leaves the
            // Instance("") default.
            if (operands.Count == 1)
                expression = operands.Pop();
            return expression;


        }

        // The following 3 methods could be combined into one method, but that makes for
        // confusing compiler errors that might be harder to localize.
        private IExpression toExpValue(Token token)  // 4 + 5   the 4 and the 5
        {
            // Turns a Value token into a leaf expression.
            IExpression expression;
            switch (token.ID)
            {
                case ID.EmptyList:
                    expression = new Exp.ExpressionList();
                    break;
                case ID.Identifier:
                    // Matching ignores case: true, false, pi or π, and lf map to constants; every
                    // other identifier becomes a variable read, Get.
                    switch (token.Text.ToLower())
                    {
                        case "true": expression = new Instance(true); break;
                        case "false": expression = new Instance(false); break;
                        case "pi":
                        case "π":
                            expression = new Pi(); break;
                        case "lf": expression = new NewLine(); break;
                        default:
                            expression = new Get(token.Text);
                            break;
                    }
                    break;
                case ID.NumberLiteral: // inference
                    // A period in the literal picks Real and its absence picks Integer: "3" is
                    // Integer and "3.0" is Real.
                    if (token.Text.Contains('.'))
                        expression = new Instance(token.Text, Exp.BaseType.Real);
                    else
                        expression = new Instance(token.Text, Exp.BaseType.Integer);
                    break;
                default:
                    // String literals land here as an Instance of their text without quotes.
                    expression = new Instance(token.Text);
                    break;
            }
            return expression;
        }
        /// <summary>
        /// Applies a prefix operator popped in shuntingYard to its single operand.
        /// </summary>
        private IExpression toExpUnary(Token token, IExpression operand) // 4 + -5  the 5  or >> ++a[i]
        {
            IExpression expression;
            switch (token.ID)
            {
                case ID.Call:
                    // A single argument is wrapped in a new list, while a comma-built or empty
                    // list is used as it is; "f()" thus gets zero arguments.
                    ExpressionList args = makeExpressionList(operand);
                    // Built-in names are matched ignoring case, with "log" and "ln" both giving
                    // Log; any other name becomes a user call keeping its spelling.
                    switch (ASCII.LCase(token.Text))
                    {
                        case "abs": expression = new Exp.Abs(args); break;
                        case "arcsin": expression = new Exp.ArcSin(args); break;
                        case "arccos": expression = new Exp.ArcCos(args); break;
                        case "arctan": expression = new Exp.ArcTan(args); break;
                        case "char": expression = new Exp.Char(args); break;
                        case "cos": expression = new Exp.Cos(args); break;
                        case "int": expression = new Exp.Int(args); break;
                        case "len": expression = new Exp.Len(args); break;
                        case "log":
                        case "ln": expression = new Exp.Log(args); break;
                        case "log10": expression = new Exp.Log10(args); break;
                        case "tofixed": expression = new Exp.ToFixed(args); break;
                        case "random": expression = new Exp.Random(args); break;
                        case "sin": expression = new Exp.Sin(args); break;
                        case "size": expression = new Exp.Size(args); break;
                        case "sgn": expression = new Exp.Sgn(args); break;
                        case "sqrt": expression = new Exp.Sqrt(args); break;
                        case "tan": expression = new Exp.Tan(args); break;
                        case "tochar": expression = new Exp.ToChar(args); break;
                        case "tocode": expression = new Exp.ToCode(args); break;
                        case "tointeger": expression = new Exp.ToInteger(args); break;
                        case "toreal": expression = new Exp.ToReal(args); break;
                        case "tostring": expression = new Exp.ToStringFn(args); break;
                        case "eof": expression = new Exp.EOF(args); break;
                        default: expression = new Exp.Call(token.Text, args); break;
                    }
                    break;
                case ID.Array:
                    // The operand inside the brackets becomes the subscript of a Get on the array
                    // name.
                    expression = new Get(token.Text, operand);
                    break;
                case ID.Not:
                    expression = new Not(operand);
                    break;
                case ID.Negative:
                    expression = new Negative(operand);
                    break;
                default:   // opr or (
                    // Reached only for ids without a case; the operand passes through unchanged.
                    expression = operand;
                    break;
            }
            return expression;
        }
        /// <summary>
        /// Builds the node for a binary operator; left and right arrive in source order.
        /// </summary>
        private IExpression toExpBinary(Token token, IExpression left, IExpression right)
        {
            IExpression expression = new Instance("TEMP");
            switch (token.ID)
            {
                case ID.Comma:
                    // Commas flatten argument lists. For "a,b,c" at one level, the second comma
                    // pops the first, giving the list [a,b]. At the end the second comma reduces
                    // [a,b] with c, and makeExpressionList returns that same list, so c is
                    // appended to give [a,b,c] rather than a nested list.
                    ExpressionList args = makeExpressionList(left);
                    args.Add(right);
                    expression = args;
                    break;
                case ID.Substract: expression = new Subtract(left, right); break;
                case ID.Multiply: expression = new Multiply(left, right); break;
                case ID.Modulus: expression = new Mod(left, right); break;
                case ID.Divide: expression = new Divide(left, right); break;
                case ID.Concatenation: expression = new Concatenate(left, right); break;
                case ID.Exponent: expression = new Power(left, right); break;
                case ID.Or: expression = new Or(left, right); break;
                case ID.And: expression = new And(left, right); break;
                case ID.Add: expression = new Add(left, right); break;
                case ID.LessThan: expression = new LessThan(left, right); break;
                case ID.LessEqualThan: expression = new LessEqualThan(left, right); break;
                case ID.GreaterThan: expression = new GreaterThan(left, right); break;
                case ID.GreaterEqualThan: expression = new GreaterEqualThan(left, right); break;
                case ID.Equal: expression = new Equal(left, right); break;
                case ID.NotEqual: expression = new NotEqual(left, right); break;
                // Reached only for ids without a case; right is dropped and left is kept.
                default: expression = left; break;
            }
            return expression;
        }

        /// <summary>
        /// This handles nesting of function calls. Given count(a) + b , 
        /// a is first placed on the operand stack and possibly renamed as a[0],
        /// then changed, by this method, from an Exp.IExpression to an Exp.ExpressionList.
        /// b follows and the '+' operator is used to add these-- changing the ExpressionList to an ExpressionStack.
        /// 
        /// CheckExpressionList makes sure that an ExpressionList is used when needed.
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private ExpressionList makeExpressionList(IExpression expression)
        {
            // Returns the same instance when the expression is already a list, so a later Add on
            // the result changes that shared list.
            ExpressionList temp;
            if (expression is ExpressionList)
                temp = expression as ExpressionList;
            else
            {
                temp = new ExpressionList();
                temp.Add(expression);
            }
            return temp;
        }

        /// <summary>
        /// Returns true for false, π, true, etc.
        /// </summary>
        /// <param name="name">The text to check</param>
        /// <returns>True if name cannot be an identifier</returns>
        public bool IsReserved(string name)
        {
            // Every category counts as reserved except Valid and Caution, so "if", "do" and
            // "while" stay usable as names while "" (Invalid) and "integer" (DataType) do not.
            bool isReserved;
            IdentifierType type = GetIdentifierType(name);
            switch (type)
            {
                case IdentifierType.Constant:
                case IdentifierType.DataType:
                case IdentifierType.Future:
                case IdentifierType.Invalid:
                case IdentifierType.Reserved:
                case IdentifierType.Predefined:
                    isReserved = true;
                    break;
                default:
                    isReserved = false;
                    break;
            }
            return isReserved;
        }

        public enum IdentifierType
        {
            /// <summary>
            /// identifier that is free to be used by the programmer.
            /// </summary>
            Valid,
            /// <summary>
            /// used to emphasize the and, or, mod, not are operators.
            /// </summary>
            Reserved,
            /// <summary>
            /// boolean, string, real, and integer.  
            /// </summary>
            DataType,
            /// <summary>
            /// etc
            /// </summary>
            Caution,
            /// <summary>
            /// empty or null.  
            /// </summary>
            Invalid,
            /// <summary>
            /// mathematical functions
            /// </summary>
            Predefined,
            /// <summary>
            /// π, true, false
            /// </summary>
            Constant,
            /// <summary>
            /// cosh, sinh, tanh, arccosh, arcsinh, and arctanh
            /// </summary>
            Future,
        }

        /// <summary>
        /// Matching goes through ASCII.LCase, so case is ignored; any name not listed, such as
        /// "count", is Valid.
        /// </summary>
        public static IdentifierType GetIdentifierType(string name)
        {
            IdentifierType type;
            switch (ASCII.LCase(name))
            {
                case "": type = IdentifierType.Invalid; break;
                case "and": return IdentifierType.Reserved;
                case "pi": return IdentifierType.Constant;
                case "true": return IdentifierType.Constant;
                case "false": return IdentifierType.Constant;
                case "π": return IdentifierType.Constant;
                case "real": return IdentifierType.DataType;
                case "boolean": return IdentifierType.DataType;
                case "integer": return IdentifierType.DataType;
                case "string": return IdentifierType.DataType;
                case "not": return IdentifierType.Reserved;
                case "if": return IdentifierType.Caution;
                case "do": return IdentifierType.Caution;
                case "while": return IdentifierType.Caution;
                case "mod": return IdentifierType.Reserved;
                case "or": return IdentifierType.Reserved;
                case "abs": return IdentifierType.Predefined;
                case "cos": return IdentifierType.Predefined;
                case "int": return IdentifierType.Predefined;
                case "len": return IdentifierType.Predefined;
                case "log": return IdentifierType.Predefined;
                case "sgn": return IdentifierType.Predefined;
                case "sin": return IdentifierType.Predefined;
                case "tan": return IdentifierType.Predefined;
                case "ln": return IdentifierType.Predefined;
                case "char": return IdentifierType.Predefined;
                case "sqrt": return IdentifierType.Predefined;
                case "log10": return IdentifierType.Predefined;
                case "tofixed": return IdentifierType.Predefined;
                case "arcsin": return IdentifierType.Predefined;
                case "arccos": return IdentifierType.Predefined;
                case "arctan": return IdentifierType.Predefined;
                case "cosh": return IdentifierType.Future;
                case "sinh": return IdentifierType.Future;
                case "tanh": return IdentifierType.Future;
                case "arccosh": return IdentifierType.Future;
                case "arcsinh": return IdentifierType.Future;
                case "arctanh": return IdentifierType.Future;
                case "random": return IdentifierType.Predefined;
                case "tocode": return IdentifierType.Predefined;
                case "tochar": return IdentifierType.Predefined;
                case "toreal": return IdentifierType.Predefined;
                case "tostring": return IdentifierType.Predefined;
                case "eof": 
                case "turtlex":
                case "turtley":
                case "tointeger": return IdentifierType.Predefined;
                default: type = IdentifierType.Valid; break;
            }
            return type;
        }

        #endregion
    }
    /// <summary>
    /// Parses text that must name a variable and exposes its name and subscripts.
    /// </summary>
    public class VarConverter : ExpConverter
    {
        #region Public
        /// <summary>
        /// The result of the last parse.  Can be Get or not.
        /// </summary>
        public string Name;
        /// <summary>
        /// The result of the last parse.  Optionally added to Name.
        /// </summary>
        public ExpressionList Subscripts;
        /// <summary>
        /// Process the input string.
        /// </summary>
        /// <param name="source">The string to process</param>
        /// <returns>true if parse was successful, else false</returns>
        public new bool Parse(string source)
        {
            // Declared with new, so this version runs only through a VarConverter-typed reference.
            // The base parse runs first, and its outcome is then narrowed.
            base.Parse(source);
            // A lexical error is reported as IdentifierInvalid carrying the whole source text.
            if (Status.Code == Exp.Status.Code.LexicalError)
            { //delalt with symbols 
                Name = "";
                Subscripts = new ExpressionList();  // needs to be initialized to display variables when the expression fails.
                Status = new Status.Data(Exp.Status.Code.IdentifierInvalid, new Status.Field("Text", source));
            }
            else if (Status.IsError) //syntax error;
            {
                // Other errors keep their original status; only the name and subscripts are reset.
                Name = "";
                Subscripts = new ExpressionList();  // needs to be initialized to display variables when the expression fails.
            }
            else if (Expression is Get)
            {
                // "a[i]" gives Name "a" and the subscript from Get. A reserved name such as
                // "integer" parses as a Get but is still rejected.
                Name = (Expression as Get).Name;
                Subscripts = (Expression as Get).Subscript;
                if (IsReserved(Name))
                    Status = new Status.Data(Exp.Status.Code.IdentifierInvalid, new Status.Field("Text", source));
            }
            else
            {
                // Any other tree is not a variable: "a+1", "5", "true" (an Instance) and "pi" (a
                // Pi node) all end up here.
                Name = "";
                Subscripts = new ExpressionList();  // needs to be initialized to display variables when the expression fails.
                Status = new Status.Data(Exp.Status.Code.IdentifierInvalid, new Status.Field("Text", source));
            }
            // Success means that none of the steps above left an error status.
            return !Status.IsError;
        }

        #endregion
    }
    #endregion
	
    //-----------------------------------
    #region Statements
    public partial class Comment : Statement
    {
        #region Public Members
        public string Text;
        #endregion

        #region Private Members
        /// <summary>
        /// Drawn shape of this statement; its Tag points back to the statement.
        /// </summary>
        private Shape shape;
        /// <summary>
        /// Extra line added alongside the shape.
        /// </summary>
        private Line side;
        #endregion

        #region Constructor
        public Comment() : base()
        {
            Text = "";
            // The Tag links the shape back to this statement so chart code holding the shape can
            // find it.
            shape = new Shape(ShapeType.Comment, "Comment");
            shape.Tag = new ChartTag(this);
            side = new Line();
            // The shape is added before the side line, and both become parts of this statement.
            Add(shape);
            Add(side);
            // subs starts as a new ExpressionList built with 0.
            subs = new ExpressionList(0);
        }
        #endregion
    }
    #endregion

}
