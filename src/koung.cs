/*
 * A node contract built on Rebex.IO.FileSystem types that is itself enumerable as koung. It links
 * back to a dfkyl through tupgo, refers to another koung through rmxha, and carries a NodeType,
 * NodeAttributes, NodeTimeInfo and a long. Most of its methods return a koung rather than void, as
 * dfkyl's do, and ljzfn is its only settable member.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;

namespace drabedex
{
    internal interface koung : IEnumerable<koung>
    {
        dfkyl tupgo { get; }
        string cxaob { get; }
        string rzkfy { get; }
        string rmkjk { get; }
        dvdjw fgcub { get; }
        NodeType wyiwa { get; }
        koung rmxha { get; }
        bool augei { get; }
        bool ifkzc { get; }
        bool tomow { get; }
        bool jrmcf { get; }
        long hcrpm { get; }
        NodeAttributes alnkp { get; }
        NodeTimeInfo mlfiz { get; }
        bool gwiut { get; }
        object ljzfn { get; set; }
        wnbpp sgqyb { get; }
        IEnumerable<koung> tixov();
        IEnumerable<koung> dfpms(NodeType p0);
        NodeContent dftow(NodeContentParameters p0);
        koung cequg();
        koung yzeop();
        koung tftbt(string p0);
        koung bgbhm(koung p0);
        koung nwjbk(koung p0);
        koung jajhw(NodeContent p0);
        koung xfcis(NodeAttributes p0);
        koung czqry(NodeTimeInfo p0);
        bool gdojs();
        koung vxvav(vhzin p0);
        /// <summary>
        /// hjaxp takes a Func&lt;koung, bool&gt; supplied by the caller and returns a bool.
        /// </summary>
        bool hjaxp(System.Func<koung, bool> p0);
    }
}
