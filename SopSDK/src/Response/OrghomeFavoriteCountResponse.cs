/*
 * Reads three favorite counts from the BizResult JSON: cmblife_favorite, cmbapp_favorite and
 * favorite_total. Each is stored as a string rather than a number.
 */
using SopSDK.Utils;
using System;
using Newtonsoft.Json.Linq;

namespace SopSDK.Response
{
    [Serializable]
    public class OrghomeFavoriteCountResponse : SopResponse
    {
        private string cmblife_favorite;
        private string cmbapp_favorite;
        private string favorite_total;
        public string CmblifeFavorite
        {
            get{ return cmblife_favorite;}
            set{ cmblife_favorite=value;}
        }
        public string CmbappFavorite
        {
            get{ return cmbapp_favorite;}
            set{ cmbapp_favorite=value;}
        }
        public string FavoriteTotal
        {
            get{ return favorite_total;}
            set{ favorite_total=value;}
        }
        public override void BuildBizResult()
        {
            JObject jsonObj = SopSDK.Utils.Json.ToJObject(BizResult);

            // Each value is the token's text, so a JSON number 12 becomes "12". All three keys
            // must exist, or GetValue returns null and ToString throws, leaving the later fields
            // unset.
            CmblifeFavorite=jsonObj.GetValue("cmblife_favorite").ToString();
            CmbappFavorite=jsonObj.GetValue("cmbapp_favorite").ToString();
            FavoriteTotal=jsonObj.GetValue("favorite_total").ToString();
        }
    }
}
