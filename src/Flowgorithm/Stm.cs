/*
 * Declares the shared enums nested in Stm, covering text direction, file format versions, loop
 * direction and the statement kind IDs, plus IStyled for items that carry a flowchart style.
 */
using System.Runtime.InteropServices;

namespace Flowgorithm {
    partial class Stm {
        public enum TextDirection {
            LeftToRight = 1,
            RightToLeft = 2,
        }

        /// <summary>
        /// Most values are major times 100 plus minor, such as 2.6 as 206 and 2.11 as 211;
        /// Version_4_2 is 420 instead.
        /// </summary>
        public enum FileVersion {
            Version_1_0 = 100,
            Version_2_0 = 200,
            Version_2_6 = 206,
            Version_2_9 = 209,
            Version_2_11 = 211,
            Version_3_0 = 300,

            Version_4_0 = 400,
            Version_4_2 = 420,

            /// <summary>
            /// Current is an alias of Version_4_2, so both share the value 420 and compare equal.
            /// </summary>
            Current = Version_4_2,
        }

        public enum LoopDirection {
            Increasing = 0,
            Decreasing = 1,
        }

        /// <summary>
        /// Each statement type reports one of these through its ID property; Block, for instance,
        /// returns Block (6).
        /// </summary>
        public enum ID {
            None = 0,
            Comment = 1,
            Declare = 2,
            Assign = 3,
            Output = 4,
            Input = 5,
            Block = 6,
            If = 7,
            While = 8,
            Do = 9,
            For = 10,
            Call = 11,
            Function = 12,
            Breakpoint = 13,
            Forward = 14,
            Turn = 15,
            Home = 16,
            Clear = 17,
            PenColor = 18,

            Open = 19,
            Close = 20,
            Read = 21,
            Write = 22,
        }

        public interface IStyled {
            Flowchart.Style Style { get; set; }
        }



    }
}
