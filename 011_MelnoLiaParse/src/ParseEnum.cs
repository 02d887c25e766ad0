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
          Build = 2
      }
      
    }
}
