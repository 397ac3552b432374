/*
 * Holds the shape of a geocoding JSON reply so it can be deserialized: a status string and a list
 * of results, each with one formatted address.
 */
using System.Collections.Generic;

namespace RalroRa
{
    public class GoogleAddress
	{
	    /** 状态 */
	    public string status;
	    /** 可选的地址匹配结果列表 */
	    public List<Address> results;
	    
	    /** 构造函数 */
	    public GoogleAddress()
	    {
	    }
	}

    public class Address
    {
    	public string formatted_address;

    	public Address()
    	{
    	}
    }
}
