using System.Data;

namespace RC
{
    public partial class Comm
    {
        /// <summary>
        /// Created once, when Comm is first used, and shared by every instance.
        /// </summary>
        public static FrmProgress pro1 = new FrmProgress();
        /// <summary>
        /// 开启数据显示
        /// </summary>
        public static bool isFrmdataShow = false;
        //这是show进度条委托所需的状态，避免反复执行，cpu一直加载，导致卡机
        public static bool bpro = false;
        //这是FormdataGridView委托所需的状态，避免反复执行，cpu一直加载，导致卡机
        public static bool bdata = false;
        /// <summary>
        /// 设置进度条百分比
        /// </summary>
        /// <param name="nowvalue"></param>数量
        /// <param name="total1"></param>总批次
        /// <param name="total2"></param>当前批次
        delegate void SetValue(int nowvalue, int total1, int total2);

        delegate void dfrm(DataTable t1);
    }
}
