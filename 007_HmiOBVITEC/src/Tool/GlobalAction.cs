/*
 * Holds one shared set of public delegate fields that separate windows use to tell each other
 * about project edits, compilation, encryption, shape address changes, outline binding, screen
 * selection, upload progress and download records. One window assigns a handler and another
 * invokes it through Ins. These are plain fields, not events, so assigning with = replaces any
 * handler set earlier, and a field nobody has assigned stays null.
 */
using System;
using System.Collections.Generic;
using Hmi.OBVITEC.Core.Shape;

namespace Hmi.OBVITEC.Tool
{
    public class GlobalAction
    {
        private GlobalAction()
        { }
        /// <summary>
        /// The private constructor makes Ins the only instance.
        /// </summary>
        public static readonly GlobalAction Ins = new GlobalAction();

        public Action<bool> OnPrjEditHandler; //图形绘制区域被编辑是回调该函数通知修改工程编辑状态

        public Action<bool> OnComplieHandler;//页面编译成功后会回调该函数通知其他解耦合页面做更新处理

        public Action<bool> OnPrjEncryptChangedHandler;//工程加密状态发生改变

        public Action RefreshAddrViewHandler; //工作台和地址查找工具通讯使用
        /// <summary>
        /// The three shape handlers share one signature, and each receives the affected shapes as a
        /// list.
        /// </summary>
        public Action<List<BaseShape>> AddShapeAddrsHandler;        //绘图对象新增事件
        public Action<List<BaseShape>> RemoveShapeAddrsHandler;     //绘图对象删除事件
        public Action<List<BaseShape>> UpdateShapeAddrsHandler;     //绘图对象刷新事件

        /// <summary>
        /// 地址调用和概要客户端通讯事件
        /// </summary>
        public Action<string, List<BaseShape>> AddOutLineDataSourceEvent;//向概要窗体中的概要对象添加数据源事件

        public Action BindOutLineOpreateTwoWayEvent;//概要窗体中的概要对象和工作台上的图形对象进行双向绑定事件

        public Action RefreshAddrWinViewHandler; //展示下所有选中图形的变量地址UI界面刷新

        public Action<bool> EnableStateBarBtnState;//刷新状态栏的按钮状态for方案设计Tab按钮控制

        public Action<string> SelectScreenModelEvent;//为了在选中不同的屏幕尺寸时工程管理相关工具窗体做相应处理

        public Action ExpandVarInfoEvent;//窗口展开时刷新变量对话框选显示列表

        public Action RefreshOutDevices;//外设管理异步调用方式调用指令结点控件刷新方法

        public Action<int, int> UpLoadProgressHandler;//上传工程进度

        public Action<string> AddDownLoadRecInfoHandler;//添加下装记录

        /// <summary>
        /// 工作台有打开的窗口被选中
        /// </summary>
        public Action<string> SelectedWindowChanged;
        public Action<int> InitWorkBenchFrm;
        public Action SetIPAddrHandler;  //根据设备当前类型选中IP地址
    }
}
