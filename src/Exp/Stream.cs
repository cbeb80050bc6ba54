// A named channel between the running program and the outside: a queue of items for the console
// ("input", "output") and the turtle, or a text file opened line by line ("read", "write").
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

internal static partial class Exp
{
    public class Stream
    {
        /// <summary>
        /// The mode a file was opened in; Closed while no file is open.
        /// </summary>
        public enum AccessMode
        {
            Read,
            Write,
            Closed
        }

        /// <summary>
        /// Item values on the "output" stream: 0.0 is text with no newline, Info text followed by a
        /// newline, Breakpoint the notice of a breakpoint.
        /// </summary>
        public static class OutputValue
        {
            public const double Info = 1.0;
            public const double Breakpoint = 2.0;
        }

        public class Item
        {
            public string Text;
            public double Value;

            public Item(string text, double value)
            {
                Text = text;
                Value = value;
            }
        }

        private Queue<Item> queue = new Queue<Item>();
        private StreamReader reader;
        private StreamWriter writer;
        private string fileName = "";

        public string Name { get; }

        /// <summary>
        /// No stream of the program sets flag; it is accepted as the callers pass it.
        /// </summary>
        public Stream(string name, bool flag)
        {
            Name = name;
            Mode = AccessMode.Closed;
            Status = new Status.Data();
            RequestName = "";
            RequestType = BaseType.None;
        }

        #region Queue

        public void Enqueue(string text, double value)
        {
            queue.Enqueue(new Item(text, value));
        }

        public void Enqueue(string text)
        {
            Enqueue(text, 0.0);
        }

        /// <summary>
        /// The oldest item; an empty item when the queue is empty.
        /// </summary>
        public Item Dequeue()
        {
            return queue.Count > 0 ? queue.Dequeue() : new Item("", 0.0);
        }

        public int Count
        {
            get { return queue.Count; }
        }

        public bool IsEmpty
        {
            get { return queue.Count == 0; }
        }

        /// <summary>
        /// True when an input value is waiting.
        /// </summary>
        public bool IsReady()
        {
            return queue.Count > 0;
        }

        /// <summary>
        /// Records what the program waits for, so the console can ask for it.
        /// </summary>
        public void RequestInput(string prompt, BaseType type)
        {
            RequestName = prompt;
            RequestType = type;
        }

        public string RequestName { get; private set; }
        public BaseType RequestType { get; private set; }

        #endregion

        #region File

        public AccessMode Mode { get; private set; }

        /// <summary>
        /// The outcome of the last Open, Read or Write.
        /// </summary>
        public Status.Data Status { get; private set; }

        /// <summary>
        /// Opens fullPath for reading (it must exist) or writing (it is created or replaced).
        /// </summary>
        public void Open(string fullPath, AccessMode mode)
        {
            string name = Path.GetFileName(fullPath);

            if (Mode != AccessMode.Closed)
            {
                Status = fileStatus(Exp.Status.Code.FileAlreadyOpen, fileName);
                return;
            }
            try
            {
                if (mode == AccessMode.Write)
                    writer = new StreamWriter(fullPath, false, new UTF8Encoding(false)) { AutoFlush = true };
                else if (!File.Exists(fullPath))
                {
                    Status = fileStatus(Exp.Status.Code.FileNotFound, name);
                    return;
                }
                else
                    reader = new StreamReader(fullPath, true);
                fileName = name;
                Mode = mode;
                Status = new Status.Data();
            }
            catch (Exception e)
            {
                Status = new Status.Data(Exp.Status.Code.FileCannotAccess,
                    new Status.Field("Name", name), new Status.Field("Text", e.Message));
            }
        }

        /// <summary>
        /// Closes the file, if any. Queued items stay, so output can still be collected after the
        /// run has ended.
        /// </summary>
        public void Close()
        {
            if (reader != null)
                reader.Dispose();
            if (writer != null)
                writer.Dispose();
            reader = null;
            writer = null;
            Mode = AccessMode.Closed;
            Status = new Status.Data();
        }

        /// <summary>
        /// The next line of the file.
        /// </summary>
        public Item Read()
        {
            string line;

            if (reader == null)
            {
                Status = fileStatus(Exp.Status.Code.FileNotOpen, fileName);
                return new Item("", 0.0);
            }
            try
            {
                line = reader.ReadLine();
            }
            catch (Exception e)
            {
                Status = new Status.Data(Exp.Status.Code.FileCannotAccess,
                    new Status.Field("Name", fileName), new Status.Field("Text", e.Message));
                return new Item("", 0.0);
            }
            if (line == null)
            {
                Status = fileStatus(Exp.Status.Code.FileReadPastEnd, fileName);
                return new Item("", 0.0);
            }
            Status = new Status.Data();
            return new Item(line, 0.0);
        }

        /// <summary>
        /// Writes text as one line of the file.
        /// </summary>
        public void Write(string text)
        {
            if (writer == null)
            {
                Status = fileStatus(Exp.Status.Code.FileNotOpen, fileName);
                return;
            }
            try
            {
                writer.WriteLine(text);
                Status = new Status.Data();
            }
            catch (Exception e)
            {
                Status = new Status.Data(Exp.Status.Code.FileCannotAccess,
                    new Status.Field("Name", fileName), new Status.Field("Text", e.Message));
            }
        }

        /// <summary>
        /// True when the file opened for reading has no more lines (the EOF function). Without
        /// an open file Status reports FileNotOpen.
        /// </summary>
        internal bool EndOfFile()
        {
            if (reader == null)
            {
                Status = fileStatus(Exp.Status.Code.FileNotOpen, fileName);
                return true;
            }
            Status = new Status.Data();
            return reader.Peek() < 0;
        }

        private static Status.Data fileStatus(Status.Code code, string name)
        {
            return new Status.Data(code, new Status.Field("Name", name));
        }

        #endregion
    }
}
