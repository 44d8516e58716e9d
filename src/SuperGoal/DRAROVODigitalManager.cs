/*
 * Preloads the jackpot page's sprites into a name-keyed lookup that other code reads through the
 * public JackpotNumPicInfo dictionary. InitializeJackpotNumPic loads each sprite from a path under
 * Textures/UI/JackpotPage and stores it under the last part of that path. The class gets its
 * single shared instance from MgrSingleton, and both the constructor and the loader first check
 * for an installed xLua hotfix delegate.
 */
namespace SuperGoal {
    using System.Collections.Generic;
    using UnityEngine;
    using XLua;
    
    
    [XLua.Hotfix(XLua.HotfixFlag.Stateless)]
    public class DRAROVODigitalManager : MgrSingleton<DRAROVODigitalManager> {
        
        private static XLua.DelegateBridge _c__Hotfix0_ctor;
        
        private static XLua.DelegateBridge __Hotfix0_InitializeJackpotNumPic;
        
        /// <summary>
        /// Holds 20 entries after a load: Jackpot_Num0 to Jackpot_Num9, Jackpot_Slot1 to
        /// Jackpot_Slot5, Jackpot_Face1 to Jackpot_Face3, Jackpot_Line and Jackpot_DotLine.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, UnityEngine.Sprite> JackpotNumPicInfo = new System.Collections.Generic.Dictionary<string, UnityEngine.Sprite>();
        
        /// <summary>
        /// Scratch slot reused for each loaded sprite before it is added to the dictionary, so
        /// after a load it holds the last one, Jackpot_DotLine.
        /// </summary>
        private UnityEngine.Sprite spritePic = new UnityEngine.Sprite();
        
        public DRAROVODigitalManager() {
            // A registered Lua replacement runs in addition to, not instead of, construction; the
            // field initializers above have already run by this point.
            if ((_c__Hotfix0_ctor != null)) {
                _c__Hotfix0_ctor.__Gen_Delegate_Imp13(this);
            }
        }
        
        public void InitializeJackpotNumPic() {
            int i;
            // When a hotfix is installed it replaces the whole C# body, so the dictionary is left
            // to the Lua code.
            if ((__Hotfix0_InitializeJackpotNumPic != null)) {
                __Hotfix0_InitializeJackpotNumPic.__Gen_Delegate_Imp13(this);
                return;
            }
            // Clearing first lets the method be called more than once, since Dictionary.Add throws
            // ArgumentException on a key that is already present.
            this.JackpotNumPicInfo.Clear();
            for (i = 0; (i < 10); i = (i + 1)) {
                this.spritePic = DRAROVOResourceManager.loadResource<UnityEngine.Sprite>(string.Format("Textures/UI/JackpotPage/Jackpot_Num{0}", i));
                this.JackpotNumPicInfo.Add(string.Format("Jackpot_Num{0}", i), this.spritePic);
            }
            for (i = 0; (i < 5); i = (i + 1)) {
                // Slot and face names start at 1, so the index is shifted: i = 0 loads
                // Jackpot_Slot1 and i = 4 loads Jackpot_Slot5.
                this.spritePic = DRAROVOResourceManager.loadResource<UnityEngine.Sprite>(string.Format("Textures/UI/JackpotPage/Jackpot_Slot{0}", (i + 1)));
                this.JackpotNumPicInfo.Add(string.Format("Jackpot_Slot{0}", (i + 1)), this.spritePic);
            }
            for (i = 0; (i < 3); i = (i + 1)) {
                this.spritePic = DRAROVOResourceManager.loadResource<UnityEngine.Sprite>(string.Format("Textures/UI/JackpotPage/Jackpot_Face{0}", (i + 1)));
                this.JackpotNumPicInfo.Add(string.Format("Jackpot_Face{0}", (i + 1)), this.spritePic);
            }
            this.spritePic = DRAROVOResourceManager.loadResource<UnityEngine.Sprite>("Textures/UI/JackpotPage/Jackpot_Line");
            this.JackpotNumPicInfo.Add("Jackpot_Line", this.spritePic);
            this.spritePic = DRAROVOResourceManager.loadResource<UnityEngine.Sprite>("Textures/UI/JackpotPage/Jackpot_DotLine");
            this.JackpotNumPicInfo.Add("Jackpot_DotLine", this.spritePic);
        }
    }
}
