/*
 * Holds AudioClipRandomizer references set in the Inspector and exposes the first instance that
 * wakes through a static accessor, so other code can reach these sound containers.
 */
using UnityEngine;
using GameAudioScriptingEssentials;

public class AudioController : MonoBehaviour
{
    static AudioController instance;
    private AudioController() { }
    public static AudioController Instance
    {
        get
        {
            return instance;
        }
    }

    /// <summary>
    /// Only the first instance to wake is stored; later copies stay alive but never replace it.
    /// Detaching from the parent makes the object a scene root.
    /// </summary>
    void Awake()
    {
        if (!instance)
        {
            instance = this;
            this.transform.parent = null;
        }
    }

    public AudioClipRandomizer ShangDiXiao;
    public AudioClipRandomizer DaoTa;
    public AudioClipRandomizer KaPaiXiaoHao;
    public AudioClipRandomizer KaPaiBeiQi;
    public AudioClipRandomizer DaChuKaPai;
    public AudioClipRandomizer HongShuiShangZhang;
    public AudioClipRandomizer JieShuHuiHe;
    public AudioClipRandomizer HuoDeShouPai;
    public AudioClipRandomizer HuoDeJinbi;
}
