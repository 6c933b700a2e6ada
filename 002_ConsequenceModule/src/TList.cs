/*
 * Immutable pair of a chemical's CAS number and name. Both are set only by the internal
 * constructor and read through getter-only properties, and the struct's default value holds null
 * in both.
 */
using System;
using DB;


namespace ConsequenceModule
{
    public struct TList
    {
        private String m_CAS;
        /// <summary>
        /// 化学物质的CAS号
        /// </summary>
        public String CAS
        {
            get { return m_CAS; }
        }
        private String m_Caption;
        /// <summary>
        /// 化学物质的名字
        /// </summary>
        public String Caption
        {
            get { return m_Caption; }
        }
        /// <summary>
        /// 创建一个指定CAS和名称的对象
        /// </summary>
        /// <param name="CAS">化学物质的CAS号</param>
        /// <param name="Caption">化学物质的名字</param>
        internal TList(String CAS, String Caption)
        {
            m_CAS = CAS;
            m_Caption = Caption;
        }

    }
}
