using System.Collections.Generic;
using UnityEngine;

namespace SuperGoal
{
    /// <summary>
    /// Background music and sound effects, by clip name under Resources/Audio. Music and sound each
    /// have an on/off switch (the settings page's); while off, nothing of that kind plays. This
    /// build has no audio output, so playing keeps the state (what plays, paused, looped) that the
    /// pages ask about.
    /// </summary>
    public class AudioController
    {
        private const string AudioPath = "Audio/";

        private static AudioController _instance;

        private Dictionary<string, AudioClip> _clips = new Dictionary<string, AudioClip>();
        private HashSet<string> _loopingSounds = new HashSet<string>();
        private HashSet<string> _pausedSounds = new HashSet<string>();
        private bool _bgmOn = true;
        private bool _soundOn = true;
        private string _bgmName = string.Empty;
        private float _bgmVolume = 1f;

        public static AudioController Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new AudioController();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Reads the switches the settings page saved (1 on; a missing value is off).
        /// </summary>
        public void Init()
        {
            _bgmOn = PlayerPrefs.GetInt("MusicONOrOFF") == 1;
            _soundOn = PlayerPrefs.GetInt("SoundONOrOFF") == 1;
        }

        /// <summary>
        /// Loads a clip ahead of its first play.
        /// </summary>
        public AudioClip LoadAudioFile(string name)
        {
            AudioClip clip;
            if (!_clips.TryGetValue(name, out clip) || clip == null)
            {
                clip = Resources.Load<AudioClip>(AudioPath + name);
                _clips[name] = clip;
            }
            return clip;
        }

        public void SoundPlay(string name, float volume = 1f, bool loop = false)
        {
            if (!_soundOn || string.IsNullOrEmpty(name))
            {
                return;
            }
            LoadAudioFile(name);
            _pausedSounds.Remove(name);
            if (loop)
            {
                _loopingSounds.Add(name);
            }
        }

        /// <summary>
        /// Stops one sound, or all sounds when no name is given.
        /// </summary>
        public void SoundStop(string name = null)
        {
            if (string.IsNullOrEmpty(name))
            {
                _loopingSounds.Clear();
                _pausedSounds.Clear();
                return;
            }
            _loopingSounds.Remove(name);
            _pausedSounds.Remove(name);
        }

        public void SoundPause(string name)
        {
            if (_loopingSounds.Contains(name))
            {
                _pausedSounds.Add(name);
            }
        }

        /// <summary>
        /// Whether a sound is still playing (a looped sound that was not stopped or paused).
        /// </summary>
        public bool IsSoundPlaying()
        {
            foreach (string name in _loopingSounds)
            {
                if (!_pausedSounds.Contains(name))
                {
                    return true;
                }
            }
            return false;
        }

        public void BGMPlay(string name, float volume = 1f)
        {
            _bgmName = name;
            _bgmVolume = volume;
            LoadAudioFile(name);
        }

        public void BGMStop()
        {
            _bgmName = string.Empty;
        }

        public bool IsBGMPlaying
        {
            get { return _bgmOn && !string.IsNullOrEmpty(_bgmName); }
        }

        /// <summary>Music on (true) or off.</summary>
        public void SetBGMVolume(bool on)
        {
            _bgmOn = on;
        }

        /// <summary>Sound effects on (true) or off; turning them off stops the playing ones.</summary>
        public void SetSoundVolume(bool on)
        {
            _soundOn = on;
            if (!on)
            {
                SoundStop();
            }
        }
    }
}
