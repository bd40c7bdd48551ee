/*
 * Response whose BizResult carries nothing to read, so BuildBizResult does nothing.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrghomeDebarkApplyResponse : SopResponse
    {
        public override void BuildBizResult()
        {
        }
    }
}
