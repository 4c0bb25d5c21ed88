/*
 * A disposable contract built on Rebex.IO.FileSystem node types. Most operations come in pairs,
 * one taking a koung and one taking a dvdjw, and return a koung, NodeContent, NodeAttributes,
 * NodeTimeInfo, a long or a sequence of nodes. kjnaw maps a koung to its dvdjw. koung.tupgo refers
 * back to a dfkyl, so nodes and this contract reference each other.
 */
using System;
using System.Collections.Generic;
using Rebex.IO.FileSystem;
using Rebex.IO;

namespace drabedex
{
    internal interface dfkyl : rlztd, mjgwb, IDisposable, urczh
    {
        string jkwey { get; }
        xqdpx ayyna { get; }
        /// <summary>
        /// typll is the one read-write member of this interface and holds an untyped object.
        /// </summary>
        object typll { get; set; }
        koung yvbkk(koung p0, koung p1);
        koung yynbl(dvdjw p0, koung p1);
        koung kdkol(koung p0, string p1);
        koung vuiqe(dvdjw p0, string p1);
        koung ikjhk(koung p0, koung p1);
        koung tgjuv(koung p0, dvdjw p1);
        koung kjzfs(dvdjw p0, koung p1);
        koung kjisa(koung p0, koung p1);
        koung eccpu(dvdjw p0, dvdjw p1);
        koung mweek(dvdjw p0, koung p1);
        koung eafyp(koung p0, dvdjw p1);
        koung qkyvn(koung p0);
        koung oujhj(dvdjw p0);
        NodeContent fdrjx(dvdjw p0, NodeContentParameters p1);
        NodeContent zyxpy(koung p0, NodeContentParameters p1);
        koung dakce(dvdjw p0, NodeContent p1);
        koung ivigk(koung p0, NodeContent p1);
        koung yyjla(koung p0, NodeAttributes p1);
        koung fucch(dvdjw p0, NodeAttributes p1);
        long xjpyj(koung p0);
        long ekomk(dvdjw p0);
        NodeAttributes hfdec(koung p0);
        NodeAttributes rkpbp(dvdjw p0);
        NodeTimeInfo ckjpa(koung p0);
        NodeTimeInfo gthmt(dvdjw p0);
        koung earra(koung p0, NodeTimeInfo p1);
        koung ftsiz(dvdjw p0, NodeTimeInfo p1);
        /// <summary>
        /// Both generic enumeration methods default their NodeType filter to NodeType.All and
        /// restrict TNode to reference types implementing koung. A caller that passes no filter
        /// therefore receives every node type.
        /// </summary>
        IEnumerable<TNode> wztbo<TNode>(koung p0, NodeType p1 = NodeType.All) where TNode : class, koung;
        IEnumerable<TNode> dbgvp<TNode>(dvdjw p0, NodeType p1 = NodeType.All) where TNode : class, koung;
        dvdjw kjnaw(koung p0);
    }
}
