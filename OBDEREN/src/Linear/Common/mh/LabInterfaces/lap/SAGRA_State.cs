/*
 * Internal states named for quotes, whitespace and literal next characters.
 */
namespace Linear.common.mh.LabInterfaces.lap
{
  internal enum SAGRA_State { LookingForFirstCharacter, InsideQuote, LookingForWhiteSpace, NextIsLitteralIQ, NextIsLitteralWS }
}
