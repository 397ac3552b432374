namespace RalroRa
{
    /// <summary>
    /// 登录账号信息（User 的基类）
    /// </summary>
    public class Account
    {
        public int Id;
        public int Type;
        public string Name = "";
        public string Pw = "";
        public string Tel = "";
        public string Email = "";
        public string JoinTime = "";

        public Account()
        {
        }

        public Account(Account account)
        {
            Id = account.Id;
            Type = account.Type;
            Name = account.Name;
            Pw = account.Pw;
            Tel = account.Tel;
            Email = account.Email;
            JoinTime = account.JoinTime;
        }

        public static Account Parse(Ajax.AccountAjax aa)
        {
            Account account = new Account();
            account.Id = aa.id;
            account.Type = aa.type;
            account.Name = aa.name;
            account.Pw = aa.pw;
            account.Tel = aa.tel;
            account.Email = aa.email;
            account.JoinTime = aa.joinTime;
            return account;
        }
    }
}
