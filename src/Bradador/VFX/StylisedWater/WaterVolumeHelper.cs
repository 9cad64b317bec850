using UnityEngine;

namespace Bradador.VFX.StylisedWater
{
	public class WaterVolumeHelper : MonoBehaviour
	{
		// Instance
		private static WaterVolumeHelper instance;
		public static WaterVolumeHelper Instance
		{
			get { return instance; }
		}
		// Reference to valid water volume
		public WaterVolumeBase WaterVolume;

		/// <summary>
		/// Gets the height of the selected body of water at the provided world position.
		/// </summary>
		/// <param name="_position"> World space position to be queried.</param>
		/// <returns>Height or null if no body of water found.</returns>
		public float? GetHeight(Vector3 _position)
		{
			// No water volume to query
			if (!WaterVolume)
			{
				// Return 0 for a default value if no water is found.
				// Recommended to check if result is null if you need more customised behaviour
				return 0;
			}
			// Get Associated Mesh Renderer
			MeshRenderer _meshRenderer = WaterVolume.gameObject.GetComponent<MeshRenderer>();
			// A missing renderer or material gives 0 rather than null, so only a missing height
			// from the volume gives null.
			if (!_meshRenderer || !_meshRenderer.sharedMaterial)
			{
				// Default value
				return 0;
			}
			// Get Initial height from water volume
			float? _height = WaterVolume.GetHeight(_position);

			//Null Volume check: Root fall through
			if (_height == null)
			{
				// Null reaches the caller so it can apply its own fallback.
				return null;
			}

			// Get Wave Variables
			float _frequency = _meshRenderer.sharedMaterial.GetFloat("_WaveFrequency");
			float _scale = _meshRenderer.sharedMaterial.GetFloat("_WaveScale");
			float _speed = _meshRenderer.sharedMaterial.GetFloat("_WaveSpeed");

			// Calculate Wave Position
			float _timeStep = Time.time * _speed;
			// Each of sin and cos lies in -1..1, so the offset lies in ±2 × _scale. At x = z = 0
			// with time step 0 it is (0 + 1) × _scale.
			float _waveHeight = (Mathf.Sin((_position.x * _frequency) + _timeStep) + Mathf.Cos((_position.z * _frequency) + _timeStep)) * _scale;
			return _height.Value + _waveHeight;
		}

		/// <summary>
		/// When several helpers exist, the last one to wake becomes Instance. Instance stays null
		/// until one has woken.
		/// </summary>
		void Awake()
		{
			// Assign simple singleton instance
			instance = this;
		}
	}
}
