// Stand-in for the stylised water asset's WaterVolumeBase: a 100 x 50 x 100 grid of tiles that the
// subclass fills (on enable and on Rebuild), and GetHeight, the world height of the top face of the
// highest water tile under a point. Tile (x, y, z) spans one TileSize from (index - 1) * TileSize
// off the volume's position on each axis, as the subclass's gizmo draws it.
using UnityEngine;

namespace Bradador.VFX.StylisedWater
{
    public abstract class WaterVolumeBase : MonoBehaviour
    {
        public float TileSize = 1;
        public bool ShowDebug;
        bool[,,] tiles = new bool[100, 50, 100];

        protected abstract void GenerateTiles(ref bool[,,] _tiles);

        void OnEnable() => Rebuild();

        public void Rebuild()
        {
            tiles = new bool[100, 50, 100];
            GenerateTiles(ref tiles);
        }

        /// <summary>Null where no tile lies under the point.</summary>
        public float? GetHeight(Vector3 position)
        {
            Vector3 local = position - transform.position;
            int x = Mathf.RoundToInt(Mathf.Floor(local.x / TileSize)) + 1, z = Mathf.RoundToInt(Mathf.Floor(local.z / TileSize)) + 1;
            if (x < 0 || x >= 100 || z < 0 || z >= 100) return null;
            for (int y = 49; y >= 0; y--)
                if (tiles[x, y, z]) return transform.position.y + y * TileSize;
            return null;
        }
    }
}
