namespace MovieMaker.Models.Model.RatioModel
{
    /// <summary>
    /// 顯示比例
    /// </summary>
    public class AspectRatioModel
    {
        /// <summary>
        /// 未指定比例 (0:0)
        /// </summary>
        public static AspectRatioModel Empty { get; } = new AspectRatioModel();

        /// <summary>
        /// 比例寬
        /// </summary>
        public int RatioX { get; set; }

        /// <summary>
        /// 比例高
        /// </summary>
        public int RatioY { get; set; }
    }
}
