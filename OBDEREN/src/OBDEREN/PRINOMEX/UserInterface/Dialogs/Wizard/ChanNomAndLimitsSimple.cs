/*
 * Holds three float values, all set together by the constructor and each later readable and
 * writable on its own through a matching property.
 */
namespace OBDEREN.PRINOMEX.UserInterface.Dialogs.Wizard
{
   public class ChanNomAndLimitsSimple
   {
      float _nom;
      float _ov;
      float _uv;

      /// <summary>
      /// Arguments are stored exactly as passed, with no check of range or order between them.
      /// </summary>
      public ChanNomAndLimitsSimple(float nom, float ov, float uv)
      {
         _nom = nom;
         _ov = ov;
         _uv = uv;
      }

      public float Nom
      {
         get { return _nom; }
         set { _nom = value; }
      }

      public float Ov
      {
         get { return _ov; }
         set { _ov = value; }
      }

      public float Uv
      {
         get { return _uv; }
         set { _uv = value; }
      }
   }
}
