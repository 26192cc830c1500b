/*
 * Draws exactly like frmPreview1: the sentences of several documents arrive as one list and are
 * laid out in that order.
 */
using System.Collections.Generic;

namespace VELLENO.ClientBiz.Growth.PreviewForm
{
    /// <summary>
    /// 多篇文档预览：各篇的句子接续排版，版式与单篇相同
    /// </summary>
    public class frmPreview2 : frmPreview1
    {
        public frmPreview2(string Title, List<string> Lines)
            : base(Title, Lines)
        {
        }
    }
}
