using System;
using System.Collections;

namespace Util
{
    /// <summary>
    /// An object a SmartList keeps; Valid marks it as refreshed in the current pass.
    /// </summary>
    public abstract class BaseObj
    {
        private bool m_Valid = true;

        public bool Valid
        {
            get { return m_Valid; }
            set { m_Valid = value; }
        }

        /// <summary>
        /// Whether this object is the one a key (such as a name) stands for.
        /// </summary>
        public abstract bool EqualsEx(object _Key);
    }

    public interface IObjCreator
    {
        BaseObj CreateNew();
    }

    /// <summary>
    /// A list that reuses its objects: a pass marks them all invalid, refreshes or adds the ones
    /// still there, then removes the rest, keeping their objects for the next GetNew.
    /// </summary>
    public class SmartList : IEnumerable
    {
        private ArrayList m_List;
        private Stack m_Free = new Stack();
        private IObjCreator m_Creator;

        public SmartList(int _Capacity, IObjCreator _Creator)
        {
            m_List = new ArrayList(_Capacity);
            m_Creator = _Creator;
        }

        public int Count
        {
            get { return m_List.Count; }
        }

        public BaseObj this[int _Index]
        {
            get { return (BaseObj)m_List[_Index]; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_List.GetEnumerator();
        }

        public BaseObj GetNew()
        {
            BaseObj Obj = m_Free.Count > 0 ? (BaseObj)m_Free.Pop() : m_Creator.CreateNew();
            Obj.Valid = true;
            m_List.Add(Obj);
            return Obj;
        }

        public void MarkInvalid()
        {
            foreach (BaseObj Obj in m_List)
            {
                Obj.Valid = false;
            }
        }

        public void RemoveInvalid()
        {
            for (int i = m_List.Count - 1; i >= 0; i--)
            {
                BaseObj Obj = (BaseObj)m_List[i];
                if (!Obj.Valid)
                {
                    m_List.RemoveAt(i);
                    m_Free.Push(Obj);
                }
            }
        }

        public BaseObj FindEx(object _Key)
        {
            int Pos = FindPos(_Key);
            return Pos < 0 ? null : (BaseObj)m_List[Pos];
        }

        public int FindPos(object _Key)
        {
            for (int i = 0; i < m_List.Count; i++)
            {
                if (((BaseObj)m_List[i]).EqualsEx(_Key))
                    return i;
            }
            return -1;
        }

        public void Sort(IComparer _Comparer)
        {
            m_List.Sort(_Comparer);
        }
    }

    public interface IObjCreatorEx
    {
        object CreateNew();
    }

    /// <summary>
    /// A pool of objects handed out by GetNew; FreeAll makes them all free for reuse.
    /// </summary>
    public class StatesObjPool
    {
        private ArrayList m_Objs;
        private int m_Used;
        private IObjCreatorEx m_Creator;

        public StatesObjPool(int _Size, IObjCreatorEx _Creator)
        {
            m_Objs = new ArrayList(_Size);
            m_Creator = _Creator;
        }

        public object GetNew()
        {
            if (m_Used == m_Objs.Count)
            {
                m_Objs.Add(m_Creator.CreateNew());
            }
            return m_Objs[m_Used++];
        }

        public void FreeAll()
        {
            m_Used = 0;
        }
    }
}
