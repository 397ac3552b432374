namespace RalroRa
{
    /// <summary>
    /// 空间对象类型与归属，数值即 geo!add 的 geoType / ownerType。
    /// </summary>
    public class PostalGeo
    {
        public enum GEOTYPE { point = 0, line = 1, region = 2 }

        public enum OWNERTYPE { car = 1, team = 2 }
    }
}
