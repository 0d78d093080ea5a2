/*
 * Plain holder of two public Int32 values that is wrapped by RelativeTimeRstItemManaged.
 */
using System;

namespace EvExternalCppSharp
{
    public class RelativeTimeRstItem{
        public Int32 id1;
        public Int32 id2;
    };
}
