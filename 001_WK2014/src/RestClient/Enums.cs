/*
 * HTTP methods and data formats for the REST client.
 */
namespace WK2014.RestClient
{
	public enum HttpMethod
	{
		Get,
		Post,
		Put,
		Delete
	}
	
	public enum DataFormat
	{
		Json,
		Xml,
		None,
		Image
	}
}
