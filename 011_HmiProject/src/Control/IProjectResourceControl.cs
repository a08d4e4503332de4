using Hmi.Project.Units.Resource;
using Hmi.OBVITEC.Core.Shape;
using System.Collections.Generic;
using System.Drawing;

namespace Hmi.Project.Control
{
    /// <summary>
    /// Manages a project's image resources. Callers refer to them by ResIdRef or by a string key.
    /// </summary>
    public interface IProjectResourceControl
    {
        /// <summary>
        /// Adds an image file with the given config and returns a reference to the new resource.
        /// </summary>
        ResIdRef AddImageRes(string path, ResImageConfig cfg);
        ResIdRef AddImageRes(string path);
        /// <summary>
        /// Same as AddImageRes, but returns the key string instead of a ResIdRef.
        /// </summary>
        string AddRes(string path, ResImageConfig cfg);

        /// <summary>
        /// 添加图片资源
        /// </summary>
        /// <param name="img"></param>
        /// <param name="cfg"></param>
        /// <returns></returns>
        string AddRes(Image img, ResImageConfig cfg);
        ResIdRef AddImageRes(Image img, ResImageConfig cfg);

        /// <summary>
        /// Removes a single resource. The list overload removes several in one call.
        /// </summary>
        void Remove(ResIdRef resIdRef);
        /// <summary>
        /// 新删除方法
        /// </summary>
        /// <param name="reses">资源列表</param>
        void Remove(List<ResIdRef> reses);
        /// <summary>
        /// 更换图片
        /// </summary>
        /// <param name="oldKey"></param>
        /// <param name="path"></param>
        /// <param name="cfg"></param>
        void ChangeImageRes(ref ResIdRef oldKey, string path, ResImageConfig cfg);

        /// <summary>
        /// 图片缩放，缩放后生成新资源，将原资源清除
        /// </summary>
        /// <param name="shape"></param>
        /// <param name="key"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        string ResizeImage(BaseShape shape, string key, Size size);
        /// <summary>
        /// 图片缩放，缩放后生成新资源，将原资源清除，返回新生成的资源索引，需要手动更新图元
        /// </summary>
        /// <param name="key"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        ProjectResourceItem ResizeImage(string key, Size size);

        /// <summary>
        /// Replaces the config stored for the resource identified by key.
        /// </summary>
        void ReConfigImage(ResIdRef key, ResImageConfig resImageConfig);

        /// <summary>
        /// Adds a duplicate and returns a reference to it. The original stays in place.
        /// </summary>
        ResIdRef Copy(ResIdRef key);

        /// <summary>
        /// 将资源复制一份
        /// </summary>
        /// <param name="reses">被复制到资源</param>
        void Copy(List<ResIdRef> reses);

        /// <summary>
        /// Returns the image at its stored size. The overloads taking a Size return a scaled
        /// Bitmap.
        /// </summary>
        Image GetImage(ResIdRef key);

        /// <summary>
        /// 获取缩放后的图片
        /// </summary>
        /// <param name="key">缩放图片的资源索引key，找到相对应的资源文件的路径</param>
        /// <param name="size">要求缩放的尺寸</param>
        /// <param name="cfg">图片的配置项信息</param>
        /// <returns>还是根据image类进行缩放，然后返回对应的缩放尺寸的图片</returns>
        Bitmap GetImage(ResIdRef key, Size size, ResImageConfig cfg);
        /// <summary>
        /// 获取缩放后的图片
        /// </summary>
        /// <param name="path"></param>
        /// <param name="size"></param>
        /// <param name="cfg"></param>
        /// <param name="aspectratioUsed">true时按原比例缩放，false时拉伸至尺寸</param>
        /// <returns></returns>
        Bitmap GetImage(string path, Size size, ResImageConfig cfg, bool aspectratioUsed = false);
        ResImageConfig CreateConfig(string path, Size size);

        ProjectResourceItem GetProjectResourceItem(ResIdRef key);
        /// <summary>
        /// 图片配置
        /// </summary>
        bool IsModify(ResImageConfig cfg, ResIdRef key);

        /// <summary>
        /// 图片的配置项
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        ResImageConfig GetResImageConfig(ResIdRef key);

        /// <summary>
        /// The whole resource collection managed here.
        /// </summary>
        ProjectResources GetProjectResources();
    }
}
