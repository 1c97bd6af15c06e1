/*
 * Reloads the scene "Level2" whenever any collider enters this object's trigger.
 */
using UnityEngine;

[System.Serializable]
public class Restart2 : MonoBehaviour {

public void Update () {

		}

    public void OnTriggerEnter (Collider other) {
       

        Application.LoadLevel("Level2");

                }
            }
