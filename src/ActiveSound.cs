using UnityEngine;

/// <summary>
/// Used to play a sound when an object is activated.
/// </summary>
public class ActiveSound : MonoBehaviour
{
    public int Sound;

    /// <summary>
    /// Fires on every activation, including the first, not only once.
    /// </summary>
    private void OnEnable()
    {
        SceneManager.GetInstance().PlayEffectSound(Sound);
    }
}
