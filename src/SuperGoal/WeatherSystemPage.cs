/*
 * Shows a rain or snow effect on the pitch for the current weather condition. Six effect nodes are
 * cached on entry and all hidden, and UpdateWeatherDisplay then turns on at most one of them for a
 * given weather value. The node fields are null until onEnter has run, so UpdateWeatherDisplay
 * must not be called before it.
 */
using UnityEngine;
using UnityEngine.UI;
using DRAROVO.GoalOn.Frontend.Protocol;
using XLua;

namespace SuperGoal {
    [Hotfix]
    public class WeatherSystemPage : BasePage
    {
        /// <summary>
        /// Three rain and three snow effect nodes, looked up by name in InitElems.
        /// </summary>
        private GameObject rain1Obj;
        private GameObject rain2Obj;
        private GameObject rain3Obj;
        private GameObject snow1Obj;
        private GameObject snow2Obj;
        private GameObject snow3Obj;

        public WeatherSystemPage()
        {
        }

        /// <summary>
        /// Caches and hides the effect nodes before base.onEnter, so the page starts with no
        /// weather shown.
        /// </summary>
        public override void onEnter()
        {
            InitElems();

            base.onEnter();
        }

        /// <summary>
        /// Calls onDestroy after base.onExit, so leaving the page also destroys it instead of
        /// keeping it for reuse.
        /// </summary>
        public override void onExit()
        {
            base.onExit();

            onDestroy();
        }

        /// <summary>
        /// Node names "rain1"–"rain3" and "snow1"–"snow3" must exist on the page; ResetWeather then
        /// touches every one of them.
        /// </summary>
        void InitElems()
        {
            rain1Obj = getVarNode("rain1");
            rain2Obj = getVarNode("rain2");
            rain3Obj = getVarNode("rain3");
            snow1Obj = getVarNode("snow1");
            snow2Obj = getVarNode("snow2");
            snow3Obj = getVarNode("snow3");

            ResetWeather();
        }

        /// <summary>
        /// Hides all effects first, so switching weather never leaves a previous effect showing.
        /// Light rain uses rain1, rain uses rain2, and storm, heavy rain and thunderstorm share
        /// rain3. Snow maps to snow1–snow3 the same way. Every other case, and any value not
        /// listed, leaves all six hidden.
        /// </summary>
        public void UpdateWeatherDisplay(DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType weather)
        {
            ResetWeather();
            switch (weather)
            {
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Not_Defined:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Good:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Windy:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Stormy:
                    rain3Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Rainy:
                    rain2Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Snowy:
                    snow2Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Very_Hot:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Heavy_Rain:
                    rain3Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Light_Rain:
                    rain1Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Cloudy:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Heavy_Snow:
                    snow3Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Light_Snow:
                    snow1Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Sleet_Hail:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_High_Wind:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Light_Wind:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Sun:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Hot:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Mild:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Cold:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Fog:
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_ThunderStorm:
                    rain3Obj.SetActive(true);
                    break;
                case DRAROVO.GoalOn.Frontend.Protocol.WeatherConditionType.Weather_Indoor_Stadium:
                    break;
            }
        }

        /// <summary>
        /// Deactivates all six nodes; used both on entry and at the start of each weather update.
        /// </summary>
        void ResetWeather()
        {
            rain1Obj.SetActive(false);
            rain2Obj.SetActive(false);
            rain3Obj.SetActive(false);
            snow1Obj.SetActive(false);
            snow2Obj.SetActive(false);
            snow3Obj.SetActive(false);
        }

    }
}
