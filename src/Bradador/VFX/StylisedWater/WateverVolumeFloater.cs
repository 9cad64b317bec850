/*
 * Each frame, moves this object vertically onto the water surface height at its position, leaving
 * x and z unchanged.
 */
using UnityEngine;

namespace Bradador.VFX.StylisedWater
{
    public class WateverVolumeFloater : MonoBehaviour
	{
		public WaterVolumeHelper WaterVolumeHelper;
		private void Update()
		{
			// Falls back to the singleton when no helper is assigned; a null height keeps the
			// current y.
			var _waterHelper = (WaterVolumeHelper ? WaterVolumeHelper : WaterVolumeHelper.Instance);
			if (!_waterHelper)
			{
				return;
			}
			transform.position = new Vector3(transform.position.x, _waterHelper.GetHeight(transform.position) ?? transform.position.y, transform.position.z);
		}
	}
}
