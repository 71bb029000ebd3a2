/*
 * Pairs a video zone identifier with its zone type; the constructor sets both fields.
 */
using UnityEngine;

public class ADCVideoZone
{
	public ADCVideoZoneType zoneType;
	public string zoneId=string.Empty;
	
	public ADCVideoZone (string newZoneId , ADCVideoZoneType newVideoZoneType)
	{
		this.zoneId = newZoneId;
		this.zoneType = newVideoZoneType;
	}
}
