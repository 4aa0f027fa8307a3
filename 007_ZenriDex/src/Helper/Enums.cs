/*
 * Two enums: quick view layouts, each tagged with a StringValue text, and graph kinds numbered
 * upward from 0.
 */
namespace ZenriDex.Helper
{
    public enum QuickViewGridTypeEnum
    {
        [StringValue("Tile")]
        Tile = 0,
        [StringValue("List")]
        List = 1,
    }
	
	public enum GraphTypeEnum
	{
		Temperature = 0,
		Power,
		Humidity,
		Luminance,
		CarbonMonoxide,
		CO2,
		DewPoint,
		TDS,
		VOC
	}
}
