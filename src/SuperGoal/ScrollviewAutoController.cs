/*
 * Virtualizes a vertical list placed on the content RectTransform of a ScrollRect, keeping live
 * only the items near the viewport. Awake copies padding and spacing from the VerticalLayoutGroup,
 * disables it and the ContentSizeFitter so that positions are set by hand, finds the ScrollRect,
 * records proto heights and subscribes to scroll changes. A subclass fills _itemBaseInfos with
 * each item's precomputed top and bottom, sets _canUpdate, and calls _updateItems(true). Every
 * later scroll change maps the normalized position to container space and recycles or loads items
 * through _useItem and _restoreItem. The indices from _beginIdx to _endIdx mark the items
 * currently live.
 */
using UnityEngine;
using UnityEngine.UI;
using XLua;

namespace SuperGoal
{
    /// <summary>
    /// 滚动列表自动管理器
    /// 用于动态创建和管理滚动列表的显示内容。
    /// 派生类中需要使用 <code>svRoot, paddingX, elementProtos</code> 等字段,
    /// 重写 <code>_initElementProtos</code> 函数，初始化默认各机制配置，重写 <code>_useItem</code> 和 <code>_restoreItem</code> 函数,
    /// 创建和销毁item,如果使用SVItemPool那么参考DailyMissionSVController即可.
    /// paddingX/paddingY以及spacing要和绑定在item上的LayoutGroup保持一致
    /// 需要和ScrollRect搭配使用 & 目前container中只允许加载和卸载的节点位于View区域上下扩大的两个模板高度内
    /// 需要设置各item的RectTransform的Pivot值为 > (0.5, 0.5)
    /// 
    /// 基于理想删除方法，为了减小Layout重算的消耗，假设容器节点上的所有item都是同样大小的Prefab，
    /// 不采用判断水平方向上也计算上下边界的方式
    /// 利用了一开始就计算出的滑动轴长度，来得到一定比例算出滚动节点的高
    /// 由于采用的是item完全清除的方式，所以无需长度缩小
    /// 
    /// 已测试修改过的参数:
    /// 1.Scrollview的左/下 Padding
    /// </summary>
    [Hotfix(HotfixFlag.Stateless)]
    public class ScrollviewAutoController : MonoBehaviour
    {
        /// <summary>
        /// 列表展示模式
        /// </summary>
        public enum SVPattern
        {
            SINGLE,
            GROUPING
        }

        /// <summary>
        /// 每个item的类型
        /// </summary>
        protected enum EItemType
        {
            CONTENT,
            TAG
        }


        // Scrollview相关属性
        [Header("Scrollview Root")]
        /// <summary>
        /// 作为列表的根节点
        /// </summary>
        public ScrollRect svRoot = null;
        /// <summary>
        /// 非绑定成员，记录绑定上去的RectTransform
        /// </summary>
        protected RectTransform _svRootRT = null;

        // 容器的内置属性
        [Header("Params")]
        public int paddingLeft;
        public int paddingRight;
        public int paddingTop;
        public int paddingBottom;
        /// item间的空隙大小
        public int spacing;


        // 各类item模板
        [Header("Pattern")]
        public SVPattern svPattern = SVPattern.SINGLE;
        [Header("Protos")]
        ///  对应固定作为子节点放入RT中的item
        public RectTransform[] elementProtos = null;
        ///  动态高度的item的高度
        protected float[] _itemHeights = null;


        /// <summary>
        /// Positions are in container space measured downward from the top, so top and bottom are
        /// zero or negative and top is greater than bottom.
        /// </summary>
        protected struct ItemBaseInfo
        {
            /// <summary>
            /// 不同类型item统一使用的累加序号 --- item在list中的绝对序号
            /// </summary>
            public int uniIdx;
            public float height;
            /// <summary>
            /// Container-cs中的上界
            /// </summary>
            public float top;
            /// <summary>
            /// Container-cs中的下界
            /// </summary>
            public float bottom;
            public EItemType type;
        }
        /// <summary>
        /// Built by the subclass. The placement loops index it with the same index they pass to
        /// _useItem and _restoreItem.
        /// </summary>
        protected ItemBaseInfo[] _itemBaseInfos = null;


        // 非绑定成员
        protected RectTransform _containerRT = null;
        protected ContentSizeFitter _csFitter = null;
        protected VerticalLayoutGroup _vlGroup = null;

        protected float _unitHeight0 = 0;
        protected float _unitHeight1 = 0;
        /// <summary>
        /// 内容的实际长宽
        /// </summary>
        protected float _totalWidth = 0;
        protected float _totalHeight = 0;
        /// <summary>
        /// 演示区域的高度 | 仅设置一次
        /// </summary>
        protected float _viewportHeight = 0;
        /// <summary>
        /// 在滚动轴方向上扩大的长度 | 这是为了保证item在大幅度拖动下能够被正确创建
        /// </summary>
        protected float _viewportCushion = 0;

        /// <summary>
        /// 滚动轴长度 | 为内容实际长度 - View区域在滚动方向的长度
        /// </summary>
        protected float _scrollRange;
        /// <summary>
        /// 当前第一个有效Item的序号
        /// </summary>
        protected int _beginIdx = 0;
        /// <summary>
        /// 当前最后一个有效Item的序号
        /// </summary>
        protected int _endIdx = 0;

        /// <summary>
        /// While this is false, _updateItems returns at once, both for the initial layout and for
        /// scroll callbacks.
        /// </summary>
        protected bool _canUpdate = false;

        /// <summary>
        /// 记录滚动轴上的位置 : 范围是(0, 1) | 用于判断更新的方向
        /// </summary>
        protected float _curScrollPos = 1;



        /// <summary>
        /// 初始化操作
        /// </summary>
        protected virtual void Awake()
        {
            // The controller sits on the container itself, which must be a RectTransform for this
            // cast to give a non-null value.
            _containerRT = transform as RectTransform;

            // 获取 Container 中用于管理动态高度item的相关组件
            _csFitter = GetComponent<ContentSizeFitter>();
            // Both layout components are disabled so Unity's layout pass does not overwrite the
            // manual positions. Their padding and spacing replace any inspector values, and
            // spacing is truncated to an int.
            _csFitter.enabled = false;
            _vlGroup = GetComponent<VerticalLayoutGroup>();
            paddingLeft = _vlGroup.padding.left;
            paddingRight = _vlGroup.padding.right;
            paddingTop = _vlGroup.padding.top;
            paddingBottom = _vlGroup.padding.bottom;
            spacing = (int)_vlGroup.spacing;
            _vlGroup.enabled = false;

            // 获取参数
            if (svRoot == null)
            {
                // When no ScrollRect is assigned, the nearest one among the parents is used. If
                // none is found, Awake logs an error and returns before heights are read or the
                // scroll listener is added.
                svRoot = _containerRT.GetComponentInParent<ScrollRect>();
                if (svRoot == null)
                {
                    CustomDebug.DebugLogError("ScrollRect not found for scrollview controller. ->" + name);
                    return;
                }
            }
            _svRootRT = svRoot.GetComponent<RectTransform>();

            _initElementProtos();
            _initItemHeights();
            _registerCallback();
        }

        void OnDestroy()
        {
            // Destroying the component runs the subclass clearData, so pooled items are handed
            // back.
            clearData();
        }

        /// <summary>
        /// 注册滚动更新函数
        /// </summary>
        private void _registerCallback()
        {
            svRoot.onValueChanged.AddListener(onValueChanged);
        }

        /// <summary>
        /// 滚动到列表开头
        /// </summary>
        protected void _scrollToBegin()
        {
            // StopMovement cancels inertia so the reset offset is not immediately scrolled away.
            // Zeroing local y returns the container to its starting offset.
            svRoot.StopMovement();
            var pos = _containerRT.localPosition;
            pos.y = 0;
            _containerRT.localPosition = pos;
        }

        /// <summary>
        /// 动态管理Item
        /// </summary>
        /// <param name="pos"></param>
        protected void onValueChanged(Vector2 pos)
        {
            // Only a change in vertical position triggers an update, so calls with only a
            // horizontal change, or a repeat of the last handled position, are ignored.
            if (_curScrollPos != pos.y)
            {
                _updateItems(false, pos.y);
            }
        }

        /// <summary>
        /// 更新item | 根据初始化使用一种方法，按位置使用一种方法
        /// </summary>
        /// <param name="isInitShow">是否是初始化时呈现</param>
        /// <param name="scrollPos">滚动的实时位置</param>
        protected void _updateItems(bool isInitShow, float scrollPos = 0)
        {
            if (!_canUpdate)
                return;

            RectTransform t = null;
            Vector3 nextPos = Vector3.zero;
            nextPos.x = paddingLeft;

            // Items are placed from index 0 until one whose bottom is below -(viewport + cushion).
            // That item is still placed before the loop stops. With viewport 500 and cushion 110
            // the line is -610, so the item ending at -635 is the last one created.
            if (isInitShow)
            {
                // 布局阶段
                var recycleY = -_viewportHeight - _viewportCushion;
                nextPos.y = -paddingTop + spacing;
                _beginIdx = 0;

                int viewSize = _itemBaseInfos.Length;
                for (int i = _beginIdx; i < viewSize; i++)
                {
                    t = (RectTransform)_useItem(i);

                    // 设置布局
                    nextPos.y = _itemBaseInfos[i].bottom;
                    t.localPosition = nextPos;
                    _endIdx = i;

                    if (nextPos.y < recycleY)
                        break;
                    else
                        continue;
                }
            }
            else
            {
                // 根据滚动位置换算出View区域顶部在容器中的位置
                var scrollPosY = scrollPos * _scrollRange;
                // 滚动轴方向上顶部恰好接触Viewport顶部时
                scrollPosY -= _scrollRange;
                // 在滚动轴上顶部和底部的重新布局检查线位置
                var recycleTopY = scrollPosY + _viewportCushion;
                // Continuing that example with viewport 500 and cushion 110, the top line is -190
                // and the bottom line is -910.
                var recycleBotY = scrollPosY - _viewportHeight - _viewportCushion;

                // 判断滚动的方向 | 判断的条件当前确保每次滚动的量较小
                if (scrollPos < _curScrollPos)
                {
                    // 正向(Top->Bottom)遍历，回收移出上边界的Item
                    for (int i = _beginIdx; i <= _endIdx; i++)
                    {
                        // 当前Item未越过上边界，停止回收
                        if (_itemBaseInfos[i].bottom <= recycleTopY)
                        {
                            break;
                        }
                        _restoreItem(i);
                        _beginIdx++;
                    }

                    // 底部UI能够被滚动到时，加载底部新的UI
                    if (_itemBaseInfos[_endIdx].bottom >= recycleBotY)
                    {
                        int viewSize = _itemBaseInfos.Length;
                        for (int i = _endIdx + 1; i < viewSize; i++)
                        {
                            t = (RectTransform)_useItem(i);

                            nextPos.y = _itemBaseInfos[i].bottom;
                            t.localPosition = nextPos;
                            _endIdx = i;
                            // 加载出来的超过了下界限，表示底部已经满足了需求
                            if (_itemBaseInfos[i].bottom < recycleBotY)
                            {
                                break;
                            }
                        }
                    }

                }
                else
                {
                    // 反向(Bottom->Top)遍历，回收移出下边界的Item
                    for (int i = _endIdx; i >= _beginIdx; i--)
                    {
                        // 当前Item未越过下边界，停止回收
                        if (_itemBaseInfos[i].top >= recycleBotY)
                        {
                            break;
                        }
                        _restoreItem(i);
                        _endIdx--;
                    }

                    // 顶部UI能够被看到的时候，加载上部新的UI
                    if (_itemBaseInfos[_beginIdx].top <= recycleTopY)
                    {
                        for (int i = _beginIdx - 1; i >= 0; i--)
                        {
                            t = (RectTransform)_useItem(i);

                            nextPos.y = _itemBaseInfos[i].bottom;
                            t.localPosition = nextPos;
                            _beginIdx = i;
                            if (_itemBaseInfos[i].top > recycleTopY)
                                break;
                        }
                    }
                }

                // The stored position decides the direction on the next call and filters out
                // repeated values in onValueChanged.
                _curScrollPos = scrollPos;

            }
        }

        /// <summary>
        /// 初始化高度相关数据
        /// </summary>
        protected virtual void _initItemHeights()
        {
            // With no protos, _itemHeights stays null.
            if (elementProtos == null)
                return;
            int len = elementProtos.Length;

            _itemHeights = new float[len];
            for (int i = 0; i < len; i++)
            {
                _itemHeights[i] = elementProtos[i].rect.height;
            }
        }

        /// <summary>
        /// 初始化item模板
        /// </summary>
        protected virtual void _initElementProtos()
        {
        }

        /// <summary>
        /// 使用item, 并初始化数据 | 查找Pool和数据 -> 填写数据 -> 挂载到Container上
        /// </summary>
        /// <param name="nIdx">使用序号</param>
        protected virtual Transform _useItem(int nIdx)
        {
            // The base version supplies no item; subclasses return the transform of a row bound to
            // index nIdx.
            return null;
        }

        /// <summary>
        /// 回收item | 清空数据 -> 找到item对应的池 -> 将item 回收到池里
        /// </summary>
        /// <param name="nIdx">回收序号</param>
        protected virtual void _restoreItem(int nIdx)
        {
        }

        /// <summary>
        /// 清空数据接口
        /// </summary>
        public virtual void clearData()
        {
        }



        /// <summary>
        /// 开始列表显示
        /// </summary>
        public virtual void refresh()
        {
        }
    }
}
