namespace RalroRa
{
    /// <summary>
    /// 登录用户类型（User.Type）：0 管理员，1 用户，2 车队账号，3 大屏监控账号。
    /// Admin and User accounts get a user record as their root; the others log in to a fleet.
    /// </summary>
    public class UserType
    {
        public const int Admin = 0;
        public const int User = 1;
        public const int Screen = 3;
    }
}
