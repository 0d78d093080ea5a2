/*
 * Wraps a RelativeTimeRstItem that is created once and then changed in place. The getter returns
 * that same instance, so references taken earlier see later setRelativeTimeRstItem calls.
 */
using System;

namespace EvExternalCppSharp
{
    public class RelativeTimeRstItemManaged
    {
        public RelativeTimeRstItem m_relTimeItem;

        public RelativeTimeRstItemManaged()
        {
          m_relTimeItem = new RelativeTimeRstItem();
        }
        
        public RelativeTimeRstItem getRelativeTimeRstItem()
        {
            return m_relTimeItem;
        }
        
        public void setRelativeTimeRstItem(Int32 id1, Int32 id2)
        {
            m_relTimeItem.id1 = id1;
            m_relTimeItem.id2 = id2;
        }
    }
}
