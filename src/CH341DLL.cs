using System;

namespace RC
{
    /// <summary>
    ///回调函数类型定义
    /// </summary>
    public delegate void CH341PT_NOTIFY_ROUTINE(Int32 iDevIndexAndEvent);
}
