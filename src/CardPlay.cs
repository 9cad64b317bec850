/*
 * Base card-effect asset; subclasses override RealPlay, and without an override it only logs a
 * warning.
 */
using UnityEngine;

public class CardPlay : ScriptableObject 
{
    public virtual void RealPlay()
    {
        Debug.LogWarning("You need to override RealPlay");
    }
}
