/*
 * Clicking the object tints it yellow, then destroys it 0.5 seconds later.
 */
using UnityEngine;

[System.Serializable]
public class delete : MonoBehaviour {
   
    public void OnMouseDown() {

        Destroy(gameObject, 0.5f);
        renderer.material.color = Color.yellow;

    }
}
