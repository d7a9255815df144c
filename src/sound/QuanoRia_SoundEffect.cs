/*
 * Plays sound effects through a static round-robin pool of up to twelve AudioSource components,
 * shared by every instance and marked for SLua binding. Play takes the next slot, records the
 * sound name against it and applies this instance's Volume. It then loads the clip asynchronously
 * when the asset manager reports a streaming asset, or fetches it directly, and SoundLoadCallback
 * starts it, delayed by Delay if set. CloseAudio and CloseAllAudio only mute sources, while Stop
 * and OnDestroy stop the whole pool, whichever instance started each sound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SLua;

namespace sound
{
    [CustomLuaClass]
    public class QuanoRia_SoundEffect : MonoBehaviour 
    {
        private AudioSource _csAudio = null; //当前对象上的声音控制器
        private bool _bLoop = false; //是否循环
        private float _fPerTime = 0.0f; //循环间隔时间
        private float _volume = 1.0f; //音量
        /// <summary>
        /// Pool shared by every instance; each source lives on the GameObject of the instance that
        /// needed it first, or again after that object was destroyed.
        /// </summary>
        static List<AudioSource> _listAudioMono = new List<AudioSource>();
        /// <summary>
        /// Last sound name played on each pooled source, read by CloseAudio; a reused slot
        /// overwrites its entry, and a destroyed source stays as a key after its slot is rebuilt
        /// under a new one.
        /// </summary>
        static Dictionary<AudioSource, string> _dicName = new Dictionary<AudioSource,string>();
        /// <summary>
        /// One-based index of the slot handed out last, shared by all instances; it cycles from 1
        /// to 12.
        /// </summary>
        static int lastSlot = 0;

        /// <summary>
        /// 获取一个can用的AudioSource
        /// </summary>
        /// <returns>返回AudioSource</returns>
        AudioSource GetAudioMono()
        {
            // Trace: the first twelve calls get slots 1 to 12 while the list holds one fewer, so
            // each appends; the thirteenth wraps to slot 1 and reuses index 0. The list grows only
            // when the slot is exactly Count + 1, so slot - 1 always matches the list index.
            lastSlot++;
            if (lastSlot >= 13)
            {
                lastSlot = 1;
            }
            if (_listAudioMono.Count >= lastSlot)
            {
                // A pooled source whose GameObject was destroyed compares equal to null under
                // Unity's operator, so it is rebuilt in the same slot on this instance's object.
                if (_listAudioMono[lastSlot - 1] == null) _listAudioMono[lastSlot - 1] = this.gameObject.AddComponent<AudioSource>();
                return _listAudioMono[lastSlot - 1];
            }
            else
            {
                AudioSource aus = this.gameObject.AddComponent<AudioSource>();
                _listAudioMono.Add(aus);
                return aus;
            }
        }


        public static void CloseAudio(string name)
        {
            Dictionary<AudioSource, string>.Enumerator itr = _dicName.GetEnumerator();

            while (itr.MoveNext())
            {
                // The null check skips destroyed sources; matches are muted, not stopped, and Play
                // restores their volume the next time their slot is used.
                if (itr.Current.Key != null && itr.Current.Value.Equals(name))
                {
                    itr.Current.Key.volume = 0.0f;
                }
            }

        }

        public static void CloseAllAudio()
        {
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                if (_listAudioMono[i] != null) _listAudioMono[i].volume = 0.0f;
            }
        }

        void Awake()
        {
        }
        /// <summary>
        /// 播放声音
        /// </summary>
        /// <param name="strSoundName">音效声音名</param>
        public void Play(string strSoundName)
        {
            // The slot is taken and configured before the empty-name check, so an empty name still
            // advances the round robin.
            AudioSource csAudio = GetAudioMono();
            _dicName[csAudio] = strSoundName;
            csAudio.volume = this.Volume;
            csAudio.rolloffMode = AudioRolloffMode.Linear;
            csAudio.playOnAwake = false;
            if (strSoundName.Equals(""))
            {
                return;
            }
            string newStr = CheckSoundPath(strSoundName);
            if (Utils.Singleton<asset.AssetManager>.getInstance().IsStreamingAssets(newStr))
            {
                Utils.Singleton<asset.AssetManager>.getInstance().loadAssetAsync(newStr,
                    (bool manual, assetloader.TaskBase currentTask) =>
                    {
                        Utils.Singleton<asset.AssetManager>.getInstance().minusAssetbundleRefCount(newStr);
                        AudioClip clip = (UnityEngine.AudioClip)Utils.Singleton<asset.AssetManager>.getInstance().getAsset(newStr, true);
                        // Delay is read when loading finishes, not when Play was called, so
                        // changing Delay in between affects clips still loading.
                        SoundLoadCallback(csAudio, clip);
                        return;
                    });
            }
            else
            {
               AudioClip clip = asset.AssetManager.GetSoundResource(strSoundName);
                Awake();
                SoundLoadCallback(csAudio, clip);
            }
            return;
        }

        private void SoundLoadCallback(AudioSource csAudio, AudioClip clip)
        {
            if (clip != null)
            {
                // Looping is cleared on every play; repeats come from PlayLoop issuing new plays.
                csAudio.loop = false;
                csAudio.clip = clip;
                // Delays of 0.0001 seconds or less count as none and play at once.
                if (_fDelay > 0.0001F)
                {
                    csAudio.PlayDelayed(_fDelay);
                }
                else
                {
                    csAudio.Play();
                }
            }
        }

        /// <summary>
        /// 循环播放声音
        /// </summary>
        /// <param name="strSoundName">声音剪辑</param>
        /// <param name="nLoopCount">循环次数</param>
        public void PlayLoop(string strSoundName, int nLoopCount, float fPerTime)
        {
            StartCoroutine(PlayLoopCallback(strSoundName, nLoopCount, fPerTime));
        }

        IEnumerator PlayLoopCallback(string strSoundName, int nLoopCount, float fPerTime)
        {
            // Each pass takes a fresh slot, so repeats overlap when a clip outlasts fPerTime; a
            // count of zero or less plays nothing.
            for (int i = 0; i < nLoopCount; i++)
            {
                Play(strSoundName);
                yield return new WaitForSeconds(fPerTime);
            }
        }

        float _fDelay = 0.0f;
        bool _bStop = false;
        public float Delay
        {
            get { return _fDelay; }
            set { _fDelay = value; }
        }


        /// <summary>
        /// 停止播放
        /// </summary>
        public void Stop()
        {
            // Stops every pooled source, including sounds started by other instances, because the
            // pool is static.
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                if (_listAudioMono[i] != null) _listAudioMono[i].Stop();
            }
        }



        void OnDestroy()
        {
            // Destroying any instance stops the whole pool; sources on this object then become
            // null slots that GetAudioMono rebuilds on another instance.
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                if (_listAudioMono[i] != null) _listAudioMono[i].Stop();
            }
        }

        public float Volume 
        {
            get { return _volume; }
            set { _volume = value; }
        }



        /// <summary>
        /// Example: "hit" becomes "hit.ogg" when SUF_NAME is empty, otherwise "hit" followed by
        /// SUF_NAME and ".ogg"; "boom.ogg" is returned as is, and paths of four characters or fewer
        /// always get the extension added.
        /// </summary>
        string CheckSoundPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return path;
            }

            if (path.Length <= 4)
            {
                if(string.IsNullOrEmpty(ClientDefine.SUF_NAME))
                {
                    return string.Format("{0}.ogg", path);
                } else
                {
                    return string.Format("{0}{1}.ogg", path, ClientDefine.SUF_NAME);
                }
            }

            if (path.Substring(path.Length - 4).Equals(".ogg"))
            {
                return path;
            } else
            {
                if (string.IsNullOrEmpty(ClientDefine.SUF_NAME))
                {
                    return string.Format("{0}.ogg", path);
                }
                else
                {
                    return string.Format("{0}{1}.ogg", path, ClientDefine.SUF_NAME);
                }
            }
        }
    }
}
