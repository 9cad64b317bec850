/*
 * Keeps the tower as an ordered list of floors, with index 0 as the ground, and keeps the models,
 * tower height and display in step with that list. Refresh empties the tower down to the ground.
 * AddFloor stacks a copied model one FloorHeight above the top and turns the camera to it.
 * DestroyFloor removes a floor and lowers those above it. All three end in CalFloor, which
 * recounts the height and passes height and water level to PlayCanvasController and CameraHandler,
 * so both must exist first. At round end, CalFloor(false) also plays each floor's end-round effect
 * and counts timed floors down.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 塔：FloorList[0] is the ground, which is never drowned nor destroyed; each floor above it has a
/// copy of its model at its height and a camera waypoint.
/// </summary>
public class TowerController : MonoBehaviour
{
    private static TowerController instance;
    public static TowerController Instance => instance;
    private TowerController() { }

    /// <summary>
    /// 一层楼：楼层数据和它的模型
    /// </summary>
    public class TowerFloor
    {
        public FloorBase floor;
        public GameObject model;
    }

    public List<TowerFloor> FloorList = new List<TowerFloor>();
    public int curFloor;//塔高
    public int curFlood;//水位
    public float FloorHeight = 1;//每层的高度

    void Awake()
    {
        // The first TowerController to wake becomes the instance and moves to the root. Any later
        // one destroys its whole object.
        if (!instance)
        {
            instance = this;
            transform.parent = null;
        }
        else
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// 清空塔，铺上地面
    /// </summary>
    public void Refresh()
    {
        // Models are destroyed before the list is cleared. The ground has no model.
        foreach (TowerFloor towerFloor in FloorList)
        {
            if (towerFloor.model)
            {
                Destroy(towerFloor.model);
            }
        }
        FloorList.Clear();
        FloorBase ground = ScriptableObject.CreateInstance<FloorBase>();
        ground.name = "Ground";
        ground.NeverDestroy = true;
        FloorList.Add(new TowerFloor { floor = ground });
        curFlood = 0;
        CalFloor(true);
    }

    /// <summary>
    /// 在塔顶加一层，镜头转向它
    /// </summary>
    public void AddFloor(FloorBase floor, FloorBase baseFloor)
    {
        floor.BaseFloor = baseFloor;
        // The count before adding is the new floor's index, so the first floor above the ground is
        // level 1, one FloorHeight above the tower's origin.
        int level = FloorList.Count;
        GameObject model = Instantiate(floor.FloorModel, transform);
        model.transform.position = transform.position + new Vector3(0, level * FloorHeight, 0);
        FloorList.Add(new TowerFloor { floor = floor, model = model });
        CameraHandler.Instance.AddFloor(model.transform.position);
        CameraHandler.Instance.SelectFloor(level, model);
        CalFloor(true);
    }

    /// <summary>
    /// 摧毁一层：发动它的摧毁效果，上面的楼层落下来
    /// </summary>
    public void DestroyFloor(int index)
    {
        FloorBase floor = FloorList[index].floor;
        floor.BeDestroyed = true;
        if (floor.DestroyFloor)
        {
            floor.DestroyFloorPlay.RealPlay();
        }
        FunctionHandler.Instance.DestroyFloor?.Invoke();
        AudioController.Instance.DaoTa.PlaySFX();
        Destroy(FloorList[index].model);
        FloorList.RemoveAt(index);
        // Floors from the removed index upward each drop one slot; for example, removing index 2
        // moves the old index 3 down to 2 * FloorHeight.
        for (int i = index; i < FloorList.Count; i++)
        {
            FloorList[i].model.transform.position = transform.position + new Vector3(0, i * FloorHeight, 0);
        }
        CalFloor(true);
    }

    /// <summary>
    /// 重算塔高；回合结束时（isNormal为false）先发动每层的回合结束效果，限时楼层倒数，到0的摧毁
    /// </summary>
    public void CalFloor(bool isNormal)
    {
        if (!isNormal)
        {
            // A copy is walked because DestroyFloor removes entries from FloorList. The Contains
            // check skips any floor that an earlier effect in the same pass has already removed.
            foreach (TowerFloor towerFloor in FloorList.ToArray())
            {
                FloorBase floor = towerFloor.floor;
                if (floor.EndRound)
                {
                    floor.EndRound.RealPlay();
                }
                // The count drops once per round end, so a floor with a count of 2 is destroyed at
                // the second round end.
                if (floor.DestroyAfterRounds && --floor.DestroyAfterRoundsCount <= 0 && FloorList.Contains(towerFloor))
                {
                    DestroyFloor(FloorList.IndexOf(towerFloor));
                }
            }
        }
        // The ground is not counted, so a list of four floors gives a height of 3.
        curFloor = FloorList.Count - 1;
        PlayCanvasController.Instance.CalFlood(curFloor, curFlood);
        CameraHandler.Instance.UpdateRadius(curFloor, curFlood);
    }
}
