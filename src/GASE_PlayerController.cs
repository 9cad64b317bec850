/*
 * Moves the object on the X/Z plane from four configurable keys each frame and plays footsteps
 * while it moves. Update sets isMoving from the keys held that frame and starts the Footsteps
 * coroutine when none is running. The coroutine plays one randomized clip, waits, then clears its
 * flag so the next moving frame can start another. That flag alone keeps footsteps from
 * overlapping.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GameAudioScriptingEssentials;

[AddComponentMenu("Game Audio Scripting Essentials/Example Scripts/Player Controller", 9998)]
public class GASE_PlayerController : MonoBehaviour
{
    [HeaderAttribute("Section Transition")]

    [Tooltip("The speed of the player cube")]
    [SerializeField] private float playerSpeed = 4f;

    [HeaderAttribute("Inputs")]

    [Tooltip("Input to move up")]
    [SerializeField] private KeyCode up = KeyCode.W;
    [Tooltip("Input to move down")]
    [SerializeField] private KeyCode down = KeyCode.S;
    [Tooltip("Input to move left")]
    [SerializeField] private KeyCode left = KeyCode.A;
    [Tooltip("Input to move right")]
    [SerializeField] private KeyCode right = KeyCode.D;

    [Tooltip("This is the Audio Clip Randomizer object for the footsteps container")]
    [SerializeField] private AudioClipRandomizer footsteps;

    bool isMoving;
    bool isCoroutineRunning;

    void Update()
    {
        bool movingVertically = false;
        bool movingHorizontally = false;

        // Up takes priority over down when both are held, and left over right below. Vertical keys
        // change Z and horizontal keys change X, each scaled by deltaTime so speed is per second.
        if (Input.GetKey(up))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + playerSpeed * Time.deltaTime);
            movingVertically = true;
        }
        else if (Input.GetKey(down))
        {
            transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z - playerSpeed * Time.deltaTime);
            movingVertically = true;
        }
        else
        {
            isMoving = false;
        }
        if (Input.GetKey(left))
        {
            transform.position = new Vector3(transform.position.x - playerSpeed * Time.deltaTime, transform.position.y, transform.position.z);
            movingHorizontally = true;
        }
        else if (Input.GetKey(right)) 
        {
            transform.position = new Vector3(transform.position.x + playerSpeed * Time.deltaTime, transform.position.y, transform.position.z);
            movingHorizontally = true;
        }
        else
        {
            movingHorizontally = false; 
        }
    
        // Both axes can move in one frame at full speed each. At speed 4, diagonal travel covers
        // about 5.66 units per second instead of 4.
        isMoving = movingHorizontally || movingVertically;

        if (!isCoroutineRunning && isMoving == true)
        {
            StartCoroutine(Footsteps());
        }
    }
    IEnumerator Footsteps()
    {
        isCoroutineRunning = true;
        if (isMoving == true)
        {
            footsteps.PlaySFX();
            // The gap between steps is playerSpeed / 12 seconds, so the default 4 gives about 0.33
            // s. A higher speed makes steps less frequent, not more.
            yield return new WaitForSeconds(playerSpeed / 12f);
        }
        isCoroutineRunning = false;
    }
}
