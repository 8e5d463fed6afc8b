/*
 * Passes parolPassWord records and filter strings unchanged to one data-access object and returns
 * its results as they are.
 */
namespace PatrolCS.BLL
{
    /// <summary>
    /// 业务逻辑类ParolPassWord 的摘要说明。
    /// </summary>
    public class ParolPassWord
    {
        /// <summary>
        /// Created with each instance, so all four methods share this one data-access object.
        /// </summary>
        private readonly PatrolCS.DAL.ParolPassWord dal = new PatrolCS.DAL.ParolPassWord();
        public ParolPassWord()
        { }
        #region  成员方法

        public bool Add(PatrolCS.Model.parolPassWord model)
        {
            return dal.Add(model);
        }
        public bool Update(PatrolCS.Model.parolPassWord model)
        {
            return dal.Update(model);
        }
        /// <summary>
        /// strWhere is handed on unchecked; the data layer alone decides how it filters.
        /// </summary>
        public System.Data.DataSet GetList(string strWhere)
        {
            return dal.GetList(strWhere);
        }
        public int GetRecordCount(string strWhere)
        {
            return dal.GetRecordCount(strWhere);
        }
        #endregion  成员方法
    }
}
