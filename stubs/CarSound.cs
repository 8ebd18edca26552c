// Stand-in for the car's engine-sound effect, which nothing here plays: Sounds only switches it on and
// off with the sound setting.
using UnityEngine;

[System.Serializable]
public class CarSound : MonoBehaviour {
}
