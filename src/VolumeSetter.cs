/*
 * Copies the shared volume onto the audio source every frame.
 */
using UnityEngine;

public class VolumeSetter : MonoBehaviour
{
    [SerializeField] private FloatValue Volume;
    [SerializeField] private AudioSource source;

    void Update()
    {
        source.volume = Volume.value;
    }
}
