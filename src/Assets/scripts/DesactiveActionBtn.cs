/*
 * Has only empty Start and Update methods, so attaching it has no effect.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class DesactiveActionBtn : MonoBehaviour
{

	void Start () {
    }

	void Update () {
	}
}
