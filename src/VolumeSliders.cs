/*
 * Syncs a UI slider with a shared volume value: the slider loads it on enable, and WriteValue
 * stores it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class VolumeSliders : MonoBehaviour
{
    [SerializeField] private Slider slider;
    [SerializeField] private FloatValue volume;
    private void OnEnable()
    {
        slider.value = volume.value;
    }

    public void WriteValue()
    {
        volume.value = slider.value;
    }
}
