/*
 * Moves this object along its local z axis once, in Awake, to suit the screen's aspect ratio. The
 * ratio is first compared with five reference ratios using a 0.01 tolerance, and each match takes
 * its own inspector-set z value. Failing that, ratios below the 27:20 constant take DisZ2720.
 * Ratios between two of the next reference points are blended linearly by GetMiddlePoint, and any
 * other ratio from 16:9 up takes DisZ2411.
 */
using UnityEngine;

namespace RensaNix.CatRun.Battle.Utility
{
    public class AutoFitScreen : MonoBehaviour
    {
        //27:20
        public float DisZ2720;
        //3:2
        public float DisZ32 = -45f;
        //16:10
        public float DisZ1610 = -36.5f;
        //16:9
        public float DissZ169 = -22.23014f;
        //24:11
        public float DisZ2411;

        private const float _aspect27_20 = 1.3339844f;
        private const float _aspect3_2 = 3 / 2f;
        private const float _aspect16_10 = 16 / 10f;
        private const float _aspect16_9 = 16 / 9f;

        private const float _aspect24_11 = 2.1653333f;

        void Awake()
        {
            Debug.Log(string.Format("WxH:{0} x {1}", Screen.width, Screen.height));
            // Multiplying by 1f forces float division; integer division would truncate 1920 / 1080
            // to 1.
            float aspect = Screen.width * 1f / Screen.height;

            Vector3 CachePos = transform.localPosition;
            if (Mathf.Abs(aspect - _aspect16_9) < 0.01F)//16:9
            {
                CachePos.z = DissZ169;
            }
            else if (Mathf.Abs(aspect - _aspect16_10) < 0.01F)//16:10
            {
                CachePos.z = DisZ1610;
            }
            else if (Mathf.Abs(aspect - _aspect3_2) < 0.01F)//3:2
            {
                CachePos.z = DisZ32;
            }
            else if (Mathf.Abs(aspect - _aspect27_20) < 0.01F) //27:20
            {
                CachePos.z = DisZ2720;
            }
            else if (Mathf.Abs(aspect - _aspect24_11) < 0.01F) //24:11
            {
                CachePos.z = DisZ2411;
            }
            else if (aspect < _aspect27_20)
            {
                CachePos.z = DisZ2720;
            }
            else if (aspect < _aspect3_2)
            {
                CachePos.z = GetMiddlePoint(aspect, _aspect27_20, DisZ2720, _aspect3_2, DisZ32);
            }
            else if (aspect < _aspect16_10)
            {
                // Example: aspect 1.55 with DisZ32 = -45 and DisZ1610 = -36.5 gives -45 + 8.5 ×
                // 0.05 / 0.1 = -40.75.
                CachePos.z = GetMiddlePoint (aspect, _aspect3_2, DisZ32, _aspect16_10, DisZ1610);
            }
            else if (aspect < _aspect16_9)
            {
                CachePos.z = GetMiddlePoint  (aspect, _aspect16_10, DisZ1610, _aspect16_9, DissZ169);
            }
            else
            {
                CachePos.z = DisZ2411;
            }

            transform.localPosition = CachePos;
        }

        /// <summary>
        /// 计算中间点
        /// </summary>
        /// <param name="aspect"> 物体宽高比</param>
        /// <param name="start">宽高比 1</param>
        /// <param name="startValue">1对应的值</param>
        /// <param name="end">宽高比 2</param>
        /// <param name="endValue">2对应的值</param>
        /// <returns>中间点的值</returns>
        private float GetMiddlePoint(float aspect, float start, float startValue, float end, float endValue)
        {
            // This is plain linear interpolation with no clamping. Callers only pass aspects from
            // start up to end, so the result stays between startValue and endValue.
            return startValue + (endValue - startValue) * (aspect - start) / (end - start);
        }
    }
}
