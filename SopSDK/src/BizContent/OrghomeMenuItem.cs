namespace SopSDK.BizContent
{
    public class OrghomeMenuItem
    {
        /// <summary>
        /// 菜单编号
        /// </summary>
        public int menu_no { get; set; }

        /// <summary>
        /// 菜单名称
        /// </summary>
        public string menu_name { get; set; }

        /// <summary>
        /// 图片地址
        /// </summary>
        public string icon_url { get; set; }

        public string menu_url { get; set; }

        /// <summary>
        /// 语言位，例如：*******
        /// 其中某一位为1时表示选中；
        /// 最多7位，对应值为简体、繁体、韩文、英文（暂留*****）依次类推
        /// </summary>
        public string language_flag;
    }
}
