/*
 * A finite-state machine with states looked up by sbyte id and a string-keyed store of data they
 * share. ChangeState or ChangeStateBySpecial must pick a state before OnUpdate, which forwards to
 * it and throws while none is set; each change runs the old state's OnLeave, then the new one's
 * OnEnter.
 */
using System.Collections.Generic;

namespace PRIBEVAN
{
    /// <summary>
    /// 状态基类，_FSMState为状态id
    /// </summary>
    public class FSMState<T>
    {
        public sbyte _FSMState;

        public virtual void OnEnter()
        {
        }

        public virtual void OnUpdate()
        {
        }

        public virtual void OnLeave()
        {
        }

        public virtual void OnDestroy()
        {
        }
    }

    /// <summary>
    /// 状态机，按id管理状态，并保存各状态共享的数据
    /// </summary>
    public class FSM<T>
    {
        private Dictionary<sbyte, FSMState<T>> m_StateDic = new Dictionary<sbyte, FSMState<T>>();
        private Dictionary<string, object> m_DataDic = new Dictionary<string, object>();

        public FSMState<T> CurrState { get; private set; }

        public FSM(params FSMState<T>[] states)
        {
            foreach (FSMState<T> state in states)
            {
                // Indexer assignment, so two states with one id keep the later one instead of
                // throwing.
                m_StateDic[state._FSMState] = state;
            }
        }

        /// <summary>
        /// 切换状态，已是当前状态时不切换
        /// </summary>
        public void ChangeState(sbyte id)
        {
            if (CurrState != null && CurrState._FSMState == id)
            {
                return;
            }
            ChangeStateBySpecial(id);
        }

        /// <summary>
        /// 强制切换状态，当前状态也重新进入
        /// </summary>
        public void ChangeStateBySpecial(sbyte id)
        {
            if (CurrState != null)
            {
                CurrState.OnLeave();
            }
            // An unregistered id throws KeyNotFoundException after OnLeave already ran, so
            // CurrState stays on the state just left.
            CurrState = m_StateDic[id];
            CurrState.OnEnter();
        }

        public void SetData<TData>(string key, TData value)
        {
            m_DataDic[key] = value;
        }

        public TData GetData<TData>(string key)
        {
            object value;
            // A missing key gives default(TData); a value stored as another type throws
            // InvalidCastException.
            return m_DataDic.TryGetValue(key, out value) ? (TData)value : default(TData);
        }

        public void OnUpdate()
        {
            CurrState.OnUpdate();
        }
    }
}
