using UnityEngine;

namespace Bradador.VFX.StylisedWater
{
	/// <summary>
	/// Extension of the WaterVolumeBase that uses child transforms to generate the tile map data.
	/// </summary>
	[AddComponentMenu("Bradador/Water  Volume (Transforms)")]
	public class WaterVolumeTransforms : WaterVolumeBase
	{
		// Gizmo draw function
		void OnDrawGizmos()
		{
			if (!ShowDebug)
			{
				return;
			}
			for (int i = 0; i < transform.childCount; i++)
			{
				Vector3 t = transform.GetChild(i).localPosition;
				Vector3 s = transform.GetChild(i).localScale / TileSize;
				int _tx = Mathf.RoundToInt(t.x / TileSize), _ty = Mathf.RoundToInt(t.y / TileSize), _tz = Mathf.RoundToInt(t.z / TileSize);
				Vector3 p1 = new Vector3(_tx, _ty, _tz) * TileSize,
						p2 = new Vector3(Mathf.RoundToInt(s.x), Mathf.RoundToInt(s.y), Mathf.RoundToInt(s.z)) * TileSize;
				
				// The box centre is its corner plus half its size, shifted back one TileSize on
				// every axis.
				Gizmos.DrawWireCube(p1 + p2 / 2 + transform.position - new Vector3(TileSize, TileSize, TileSize), p2);
			}
		}

		// Rebuild when the transform has been upadted.
		void OnTransformChildrenChanged()
		{
			// This runs when children are added, removed or reparented. Moving or scaling a child
			// does not trigger it.
			Rebuild();
		}

		/// <summary>
		/// Tiles are only ever set true here, so overlapping children give the union of their
		/// boxes.
		/// </summary>
		protected override void GenerateTiles(ref bool[, ,] _tiles)
		{
			// Traverse through the airs
			for (int m = 0; m < transform.childCount; m++)
			{
				// Get the position and scale of the air
				// Immediate child is taken
				Vector3 _position = transform.GetChild(m).localPosition;
				// The scale is measured in tiles and rounded half to even. With TileSize 2 and
				// localScale 5, 2.5 rounds to 2 tiles, covering 4 units.
				Vector3 _scale = transform.GetChild(m).localScale / TileSize;
				// Make the transform integers via rounding off
				int _x = Mathf.RoundToInt(_position.x / TileSize),
					_y = Mathf.RoundToInt(_position.y / TileSize),
					_z = Mathf.RoundToInt(_position.z / TileSize);
				// Increment with scale to fill in unset tiles
				for (int x = _x; x < _x + Mathf.RoundToInt(_scale.x); x++)
				{
					for (int y = _y; y < _y + Mathf.RoundToInt(_scale.y); y++)
					{
						for (int z = _z; z < _z + Mathf.RoundToInt(_scale.z); z++)
						{
							// The tile grid is bounded to 100 × 50 × 100 here. Tiles outside it,
							// including negative ones, are dropped without error.
							if (x >= 0 && x < 100 && y >= 0 && y < 50 && z >= 0 && z < 100)
							{
								// Mark tile as set
								_tiles[x, y, z] = true;
							}
						}
					}
				}
			}
		}
	}
}
