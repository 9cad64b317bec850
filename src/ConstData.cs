/*
 * Asset holding an integer, a string, and int, float and string arrays.
 */
using UnityEngine;

public class ConstData : ScriptableObject
{
    public int maxhp;
    public string type;
    public int[] intarray;
    public float[] floatarray;
    public string[] stringarray;
}
