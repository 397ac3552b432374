/*
 * Names the message kinds the program handles, covering connection, received data, commands,
 * alarms, login and logout, and tree or list refreshes.
 */
namespace RalroRa
{
	public enum T_MSG
	{
		MSG_CONNECT,
		MSG_DISCONN,
		MSG_RECV,
		MSG_ONLINE,
		MSG_CMD,
		MSG_ADD_ALARM,
		MSG_DEL_ALARM,
		MSG_STOLEN_LIST,
		MSG_OVERSERVER_LIST,
		MSG_SHOWCAR,
		MSG_SHOWTEAM,
		MSG_LOGIN,
		MSG_WEB_LOGIN,
		MSG_LOGOUT,
		MSG_REFRESH_MILEMAIN,
		MSG_UPDATE_TEAMNODE,
		MSG_REFRESH_CARNODE,
		MSG_REFRESH_OVER_SERVER,

	}
}
