namespace MelnoLia.Parse
{
  public static  class ParseEnum
    {
      /// <summary>
      /// 解析模板动作
      /// </summary>
      public enum ParseTemAction
      {
         /// <summary>
         /// 动态展示
         /// </summary>
          Show = 1,
         /// <summary>
         /// 静态构建
         /// </summary>
          Build = 2,
          // The parser tells only Show and Build apart: the front pages' actions render
          // dynamically, the old builders' actions build.
          Registration = Show,
          Notice = Show,
          Call = Show,
          CustomClass = Show,
          动态页解析Html = Show,
          模板管理的编辑文件内容 = Show,
          List = Build,
          BuildCode = Build
      }
      
    }
}
