/*
 * Records where a flowchart came from, by user, machine, date, time and paste file. Identity holds
 * those five strings and compares them at three levels. Entry packs a source identity, a counter
 * and a paste identity into ten semicolon-separated fields, appends a character-sum checksum and
 * Base64-encodes the UTF-8 bytes; an entry built from such text keeps that text and returns it
 * from Encoded. List keeps entries oldest first, replaces a matching entry with the newly added
 * one carrying an incremented counter, and drops the oldest entries beyond Limit.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace Flowgorithm {
    partial class Stm {
        private static class History {
            public class Identity {

                private string user;
                private string machine;
                private string time;
                private string date;
                private string file;

                public string User {
                    get { return user; }
                }
                public string Machine {
                    get { return machine; }
                }
                public string Time {
                    get { return time; }
                }
                public string Date {
                    get { return date; }
                }
                public string File {
                    get { return file; }
                }

                public Identity(string user, string machine,
                    string date, string time, string file)
                {
                    this.user = user;
                    this.machine = machine;
                    this.date = date;
                    this.time = time;
                    this.file = file;
                }

                public Identity() {
                    this.user = "";
                    this.machine = "";
                    this.date = "";
                    this.time = "";
                    this.file = "";
                }

                public bool IsEmpty {
                    // Only the user name decides emptiness, and a name of only whitespace counts
                    // as empty.
                    get { return this.user.Trim() == ""; }
                }

                public bool MatchesAll(Stm.History.Identity source) {
                    return this.user == source.user && this.machine == source.machine &&
                        this.date == source.date && this.time == source.time &&
                        this.file == source.file;
                }

                public bool MatchesUserMachine(Stm.History.Identity source) {
                    //no date, or time, or file
                    //e.g. a file flowcharted several times
                    return this.user == source.user && this.machine == source.machine;
                }

                public bool MatchesHash(Stm.History.Identity source) {
                    //user, machine, date and time, but not file
                    return this.user == source.user && this.machine == source.machine &&
                        this.date == source.date && this.time == source.time;
                }
            }

            public class Entry {
                public Stm.History.Identity Source;
                public Stm.History.Identity Paste;
                public string Counter;

                public bool ChecksumOkay;

                private const string SEP = ";";
                /// <summary>
                /// Twelve-hour clock with an AM/PM designator, such as "03:07:09 PM"; the
                /// designator text depends on the current culture.
                /// </summary>
                private const string TIME_FORMAT = "hh:mm:ss tt";
                private const string DATE_FORMAT = "yyyy-MM-dd";

                /// <summary>
                /// To create a new empty entry.
                /// </summary>
                public Entry(Stm.History.Identity paste) {
                    // A new entry stamps its source with the current user, machine, date and time,
                    // while the source file stays empty.
                    this.Source = new Stm.History.Identity(
                        System.Environment.UserName, System.Environment.MachineName,
                        System.DateTime.Now.ToString(DATE_FORMAT),
                        System.DateTime.Now.ToString(TIME_FORMAT),
                        "");
                    this.Paste = paste;

                    this.ChecksumOkay = true;
                    this.Counter = "";

                    this.originalEncoding = "";
                    this.wasDecoded = false;
                }

                /// <summary>
                /// To create a new empty entry.
                /// </summary>
                public Entry() {
                    this.Source = new Stm.History.Identity(
                        System.Environment.UserName, System.Environment.MachineName,
                        System.DateTime.Now.ToString(DATE_FORMAT),
                        System.DateTime.Now.ToString(TIME_FORMAT),
                        "");
                    // With no paste identity given, every paste field is empty.
                    this.Paste = new Stm.History.Identity();

                    this.ChecksumOkay = true;
                    this.Counter = "";

                    this.originalEncoding = "";
                    this.wasDecoded = false;
                }

                /// <summary>
                /// To create an entry from metadata that was already been
                /// encoded before.
                /// </summary>
                public Entry(string base64) {
                    // If the decoded text has no ';', ChecksumOkay is never assigned and keeps the
                    // bool default of false.
                    decode(base64);

                    // Stored so that Encoded returns exactly this input, even if the fields change
                    // later.
                    this.originalEncoding = base64;
                    this.wasDecoded = true;
                }

                public int CounterInt {
                    // An empty or non-numeric counter reads as 0.
                    get { return toInt(this.Counter); }
                }

                private void decode(string base64) {
                    //separate checksum from text
                    string text;
                    string original = fromBase64(base64);
                    // The checksum is the text after the last ';', so quoted fields may still
                    // contain ';': for "x;y;1234" the text is "x;y" and the checksum is 1234.
                    int sepPos = original.LastIndexOf(';');
                    if (sepPos != -1) {
                        text = original.Substring(0, sepPos);

                        // An unparseable checksum reads as 0; a mismatch only clears ChecksumOkay,
                        // and the fields are still parsed.
                        int checksum = this.toInt(original.Substring(sepPos + 1));
                        this.ChecksumOkay = (checksum == this.countASCII(text));

                        //now parse
                        string[] fields = parseFields(text, 10, ';', '"');

                        // parseFields pads to ten fields, so short text leaves the remaining
                        // identity values as empty strings; the source file is always empty.
                        this.Source = new Stm.History.Identity(
                            fields[0], fields[1], fields[2],
                            fields[3], "");

                        this.Counter = fields[4];

                        this.Paste = new Stm.History.Identity(
                            fields[5], fields[6], fields[7],
                            fields[8], fields[9]);
                    } else {
                        // Invalid Base64 decodes to "" through fromBase64, which lands here with
                        // empty identities and counter.
                        this.Source = new Stm.History.Identity();
                        this.Counter = "";
                        this.Paste = new Stm.History.Identity();
                    }
                }

                private int toInt(string text) {
                    int result;
                    // Surrounding whitespace is trimmed before parsing, and any failure gives 0.
                    if (!int.TryParse(text.Trim(), out result)) {
                        result = 0;
                    }
                    return result;
                }

                private bool wasDecoded = false;
                /// <summary>
                /// To prevent errors in case toBase64 differs from the original,
                /// we will store the original for future use if it was decoded.
                /// </summary>
                private string originalEncoding;

                /// <summary>
                /// For a decoded entry, later changes such as a new Counter do not appear in this
                /// output.
                /// </summary>
                public string Encoded() {
                    if (!this.wasDecoded) {
                        return this.encode();
                    } else {
                        return this.originalEncoding;
                    }
                }

                /// <summary>
                /// Field order is source user, machine, date and time, then the counter, then paste
                /// user, machine, date, time and file, which is the order decode reads them back
                /// in.
                /// </summary>
                private string encode() {
                    //combine
                    string[] fields = new string[10];
                    fields[0] = this.Source.User;
                    fields[1] = this.Source.Machine;
                    fields[2] = this.Source.Date;
                    fields[3] = this.Source.Time;

                    fields[4] = this.Counter.ToString();

                    fields[5] = this.Paste.User;
                    fields[6] = this.Paste.Machine;
                    fields[7] = this.Paste.Date;
                    fields[8] = this.Paste.Time;
                    fields[9] = this.Paste.File;

                    string text = this.combineFields(fields, ';', '"');

                    //add checksum
                    string textPlus = text + SEP + this.countASCII(text).ToString();
                    // The checksum is joined with SEP, so decode's LastIndexOf(';') finds it as
                    // the final field.
                    return this.toBase64(textPlus);
                }

                /// <summary>
                /// Sums the UTF-16 code of every character, not only ASCII ones, as a long: "ab"
                /// gives 97 + 98 = 195.
                /// </summary>
                private long countASCII(string text) {
                    long sum = 0;
                    try {
                        for (int i = 0; i < text.Length; i++) {
                            sum += (int)text[i];
                        }
                    } catch {
                        sum = 0;
                    }

                    return sum;
                }

                private string toBase64(string text) {
                    return System.Convert.ToBase64String(
                        System.Text.Encoding.UTF8.GetBytes(text));
                }

                private string fromBase64(string base64) {
                    try {
                        // Text that is not valid Base64 makes FromBase64String throw, and the
                        // catch returns "".
                        byte[] bytes = System.Convert.FromBase64String(base64);
                        return System.Text.Encoding.UTF8.GetString(bytes);
                    } catch {
                        return "";
                    }
                }

                /// <summary>
                /// Two entries match when the source user and machine agree, whatever the creation
                /// date and time, and every paste field agrees.
                /// </summary>
                public bool Matches(Stm.History.Entry other) {
                    return this.Source.MatchesUserMachine(other.Source) &&
                        this.Paste.MatchesAll(other.Paste);
                }

                /// <summary>
                /// Splits on the separator while keeping quoted groups whole: a;"b;c";d gives "a",
                /// "b;c" and "d", then seven empty strings up to the minimum of ten. An unmatched
                /// quote is kept as an ordinary character.
                /// </summary>
                private string[] parseFields(string text, int minFieldCount,
                    char separator, char groupDelimiter) {

                    int i, pos, count;

                    //separate
                    ArrayList list = new ArrayList();

                    i = 0;
                    string field = "";
                    while (i < text.Length) {
                        if (text[i] == separator) {
                            list.Add(field);
                            field = "";
                            i++;
                        } else if (text[i] == groupDelimiter) {
                            pos = text.IndexOf(groupDelimiter, i + 1);
                            if (pos != -1) {
                                field += text.Substring(i, pos - i + 1);
                                i = pos + 1;
                            } else { //treat delim like normal char
                                field += text[i];
                                i++;
                            }
                        } else {
                            field += text[i];
                            i++;
                        }
                    }
                    // A trailing separator adds no empty field, so "a;" yields one field before
                    // padding.
                    if (field != "") {
                        list.Add(field);
                    }

                    //shortcut
                    count = (minFieldCount > list.Count) ?
                        minFieldCount : list.Count;
                    // The array holds at least minFieldCount entries, and slots beyond the parsed
                    // fields stay "".
                    string[] fields = new string[count];

                    //copy into array, add padding as needed
                    for (i = 0; i < count; i++) {
                        fields[i] = "";
                    }

                    string delim = groupDelimiter.ToString();
                    for (i = 0; i < list.Count; i++) {
                        // Trimming comes before quote removal, so spaces outside quotes are
                        // dropped but spaces inside survive: a field written as " x" in quotes
                        // becomes " x".
                        field = list[i].ToString().Trim();
                        if (field.StartsWith(delim) && field.EndsWith(delim)) {
                            field = field.Substring(1, field.Length - 2);
                        }

                        fields[i] = field;
                    }

                    return fields;
                }


                /// <summary>
                /// Builds the text that parseFields splits, quoting any field that holds the
                /// separator or has an edge space, because parseFields would otherwise split or
                /// trim it.
                /// </summary>
                private string combineFields(string[] fields, char separator,
                    char groupDelimiter) {
                    int i, upper;

                    string str = "";
                    string sep = separator.ToString();

                    //remove all trailing empty vals
                    upper = fields.GetUpperBound(0);
                    bool cleaned = false;
                    // Trailing empty fields are dropped because parseFields pads them back; if
                    // every field is empty, upper ends at -1 and the result is "".
                    while (!cleaned && upper >= 0) {
                        if (fields[upper] != "") {
                            cleaned = true;
                        } else {
                            upper--;
                        }
                    }

                    for (i = 0; i <= upper; i++) {
                        if (i != 0) {
                            str += separator.ToString();
                        }

                        if (fields[i].Contains(sep) ||
                            fields[i].StartsWith(" ") ||
                            fields[i].EndsWith(" ")) {
                            str += groupDelimiter.ToString() + fields[i] +
                                groupDelimiter.ToString();
                        } else {
                            str += fields[i];
                        }
                    }

                    return str;
                }
            }

            /// <summary>
            /// Entries are kept oldest first, and Limit is the most that Cleanup keeps.
            /// </summary>
            public class List {
                private System.Collections.ArrayList list;
                public int Limit;

                public List(int limit) {
                    this.list = new System.Collections.ArrayList();
                    this.Limit = limit;
                }

                public Stm.History.Entry this[int index] {
                    get { return this.list[index] as Stm.History.Entry; }
                    set { this.list[index] = value; }
                }

                public int Count {
                    get { return list.Count; }
                }

                /// <summary>
                /// Only the first matching entry is taken as the origin. It is removed and the new
                /// item is appended at the end with the origin's counter plus one, wrapping modulo
                /// 1000000: 41 becomes 42, 999999 becomes 1000000, and 1000000 becomes 1. An
                /// unmatched item keeps any counter it already has, or starts at 1.
                /// </summary>
                public void Add(Stm.History.Entry item) {
                    //if newer, remove older
                    int counter = 0; //total number pastes
                    int posOrigin; //inside history
                    int i;

                    posOrigin = 0;
                    bool hasOrigin = false;
                    for (i = 0; i < this.Count && !hasOrigin; i++) {
                        if (this[i].Matches(item)) {
                            posOrigin = i;
                            hasOrigin = true;
                        }
                    }

                    if (hasOrigin) {
                        counter = this[posOrigin].CounterInt;
                        list.RemoveAt(posOrigin);

                        //latest value should be newest paste count
                        item.Counter = ((counter % 1000000) + 1).ToString();
                    } else if (item.Counter == "") {
                        //there isn't a previous origin
                        item.Counter = "1";
                    }

                    list.Add(item);
                    //this is the only place we'd actually need to do this,
                    //since the counter only increases when an item is added.
                    this.Cleanup();
                }

                public void Clear() {
                    this.list.Clear();
                }

                public void Cleanup() {
                    //just in case we go over the limit...
                    if (this.Count > this.Limit) {
                        //cleanup old
                        try {
                            // Removes from the front, which holds the oldest entries; a Limit of 0
                            // empties the list. A negative Limit makes the range invalid, and the
                            // catch leaves the list unchanged.
                            list.RemoveRange(0, this.Count - this.Limit);
                        } catch {
                            //do nothing
                        }
                    }
                }

            }
        }

    }


}
