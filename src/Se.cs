using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace Solronor
{
    class Se
    {
        /// <summary>
        /// Slots are addressed by fixed index; only indices 0 to 16 are filled by SeLoad, so
        /// playing any other index fails on a null entry.
        /// </summary>
        public SoundEffect[] SE = new SoundEffect[100];
        public SoundEffectInstance[] SeData = new SoundEffectInstance[100];

        /// <summary>
        /// Must run before any Play call. Slots 0 and 1, and 7 and 13, load the same asset, so
        /// either index of each pair sounds the same.
        /// </summary>
        public void SeLoad(ContentManager Content)
        {
            SE[0] = Content.Load<SoundEffect>("jump");
            SE[1] = Content.Load<SoundEffect>("jump");
            SE[2] = Content.Load<SoundEffect>("keyOpen");
            SE[3] = Content.Load<SoundEffect>("swapSE");
            SE[4] = Content.Load<SoundEffect>("suzuClose1");
            SE[5] = Content.Load<SoundEffect>("SE_coin");
            SE[6] = Content.Load<SoundEffect>("SE_taiko");
            SE[7] = Content.Load<SoundEffect>("SE_jumpDai");
            SE[8] = Content.Load<SoundEffect>("SE_hyoushi");
            SE[9] = Content.Load<SoundEffect>("SE_kettei");
            SE[10] = Content.Load<SoundEffect>("SE_cansel");
            SE[11] = Content.Load<SoundEffect>("SE_goal");
            SE[12] = Content.Load<SoundEffect>("SE_pause");
            SE[13] = Content.Load<SoundEffect>("SE_jumpDai");
            SE[14] = Content.Load<SoundEffect>("shishiodoshi");
            SE[15] = Content.Load<SoundEffect>("shishiodoshi2");
            SE[16] = Content.Load<SoundEffect>("SE_replay");

        }
        public void Play(int No,float volume, float pan)
        {
            // A new instance is created on every call; the slot's previous one is disposed
            // before it is replaced once it has finished, so a sound still playing goes on.
            if (SeData[No] != null && SeData[No].State == SoundState.Stopped)
            {
                SeData[No].Dispose();
            }
            SeData[No] = SE[No].CreateInstance();
            SeData[No].Stop();
            SeData[No].Volume = volume;
            SeData[No].Pan = pan;
            SeData[No].Play();
        }
        /// <summary>
        /// Fire-and-forget playback with default volume and pan; nothing is kept for later
        /// stopping.
        /// </summary>
        public void Play(int No)
        {
            SE[No].Play();
        }
    }
}
