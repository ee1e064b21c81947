/*
 * Static helpers that convert between bytes and strings, search, grow and slice string arrays, and
 * test strings against allowed character sets. They also flatten an exception chain into text.
 * GetRawArgs is a shell-like tokenizer: it splits a line on spaces and tabs, honours double quotes
 * and backslash escapes, and stops at a comment marker. Results are built by repeated AppendString
 * calls, each of which copies the whole array. Many methods treat a null input as empty and return
 * "", null, false or -1.
 */
using System;
using System.Runtime.CompilerServices;

namespace Linear.common.mh.LabInterfaces.lap
{
	public class StringArray
	{
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToString(byte[] inData)
        {
            string returnValue = ""; 
            if(inData != null)
            {
                for(int i=0;i<inData.Length;++i)
                {
                    // Each byte becomes the char with the same code in the range 0 to 255, so 0x41
                    // gives 'A'. The string is rebuilt on each iteration.
                    returnValue += ((char)inData[i]).ToString();
                }
            }
            return returnValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ByteArrayToString(byte[] inData, int inDataLength)
        {
            string returnValue = ""; 
            int len;
            len = inDataLength;
            if(inData != null)
            {
                // A length beyond the array is clipped to the array's length; zero or a negative
                // length gives "".
                if(len > inData.Length)
                {
                    len = inData.Length;
                }
                for(int i=0;i<len;++i)
                {
                    returnValue += ((char)inData[i]).ToString();
                }
            }
            return returnValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FindDuplicates(string[] original)
		{
			int returnValue;int i,j;

			returnValue=-1;

			if(original!=null)
			{
				// Returns the index of the first element that has an equal element later in the
				// array, and both loops stop once a match is found. For {"a","b","a"} the result
				// is 0. String == compares values, and two null elements count as equal.
				for(i=0;returnValue<0 && i<original.Length;++i)
				{
					for(j=i+1;returnValue<0 && j<original.Length;++j)
					{
						if(original[i]==original[j])
						{
							returnValue=i;
						}
					}
				}
			}
			
			return returnValue;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int FindIndex(string[] original, string member)
		{
			int returnValue;
			int i;

			returnValue=-1;
			if(original!=null)
			{
				// Returns the first matching index, or -1 when there is no match or the array is
				// null. A null member matches a null element.
				for(i=0;returnValue<0 && i<original.Length;++i)
				{
					if(member==original[i])
					{
						returnValue=i;
					}
				}
			}
			return returnValue;
		}


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] AppendString(string[] original, string newMember)
		{
			string[] returnValue;
			int i;
				
			returnValue=null;

            // Always builds a new array one element longer and leaves original unchanged. A null
            // original gives a one-element array.
            if (original == null)
            {
                returnValue = new string[1];
                returnValue[0] = newMember;
            }
            else
            {
                returnValue = new string[original.Length + 1];
                for (i = 0; i < original.Length; ++i)
                {
                    returnValue[i] = original[i];
                }
                // After the copy loop, i equals original.Length, so this writes the last slot.
                returnValue[i] = newMember;
            }

			return returnValue;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] AppendString(string[] original, string[] newMembers)
		{
			string[] returnValue;
			int i;

			// If newMembers is null or empty, the original reference itself is returned, which may
			// be null. Otherwise each member makes a fresh copy, so n members cost n array copies.
			returnValue=original;
            for (i = 0; newMembers != null && i < newMembers.Length; ++i)
            {
                returnValue = AppendString(returnValue, newMembers[i]);
            }

			return returnValue;
		}

        /// <summary>
        /// Example with comment '#' and the line a "b c" d\ e # x. The space after a emits "a". The
        /// quotes keep "b c" together. The backslash makes the next space literal, giving "d e".
        /// The # then ends the scan, so the result is {"a","b c","d e"}. A quote in mid-token joins
        /// text: ab"c d" yields "abc d".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetRawArgs(string line, char comment)
        {
            string[] returnValue;
            string token;
            char currentCharacter;
            int i;
            SAGRA_State state;

            state = SAGRA_State.LookingForFirstCharacter;

            returnValue = null;
            token = "";

            if (line == null)
            {
                return null;
            }
            for (i = 0; i < line.Length; ++i)
            {
                currentCharacter = line[i];
                // The comment character ends the scan in every state except right after a
                // backslash. Inside quotes, "a#b" is cut at # and yields "a".
                if (currentCharacter == comment && state != SAGRA_State.NextIsLitteralWS && state != SAGRA_State.NextIsLitteralIQ)
                {
                    // Setting i to the line length ends the for loop.
                    i = line.Length;
                }
                else
                {
                    switch (state)
                    {
                        case SAGRA_State.LookingForFirstCharacter:
                            switch (currentCharacter)
                            {
                                case ' ':
                                case '\t':
                                    break;
                                case '"':
                                    state = SAGRA_State.InsideQuote;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralWS;
                                    break;
                                default:
                                    state = SAGRA_State.LookingForWhiteSpace;
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        case SAGRA_State.LookingForWhiteSpace:
                            switch (currentCharacter)
                            {
                                case ' ':
                                case '\t':
                                    state = SAGRA_State.LookingForFirstCharacter;
                                    // A token is emitted only when whitespace follows it. An empty
                                    // "" followed by a space emits an empty string, but an empty
                                    // "" at the end of the line is dropped by the final length
                                    // check.
                                    returnValue = AppendString(returnValue, token);
                                    token = "";
                                    break;
                                case '"':
                                    state = SAGRA_State.InsideQuote;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralWS;
                                    break;
                                default:
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        case SAGRA_State.InsideQuote:
                            switch (currentCharacter)
                            {
                                case '"':
                                    state = SAGRA_State.LookingForWhiteSpace;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralIQ;
                                    break;
                                default:
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        // After an escaped character, the state always returns to the mode it came
                        // from, so the character joins the current token.
                        case SAGRA_State.NextIsLitteralIQ:
                            state = SAGRA_State.InsideQuote;
                            token += currentCharacter.ToString();
                            break;

                        case SAGRA_State.NextIsLitteralWS:
                            state = SAGRA_State.LookingForWhiteSpace;
                            token += currentCharacter.ToString();
                            break;

                        default:
                            break;
                    }
                }
            }
            // A line of only whitespace or only a comment returns null, not an empty array.
            if(token.Length > 0)
            {
                returnValue = AppendString(returnValue,token);
            }

            return returnValue;
        }
        
        
        /// <summary>
        /// Same state machine as the char overload, but the marker may be several characters long
        /// and is matched as a substring starting at each position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] GetRawArgs(string line, string comment)
        {
            string[] returnValue;
            string token;
            char currentCharacter;
            int i;
            SAGRA_State state;
            int commentLength;
            bool commentDetected;

            state = SAGRA_State.LookingForFirstCharacter;
            commentLength = comment.Length;
            commentDetected = false;

            returnValue = null;
            token = "";

            if (line == null)
            {
                return null;
            }
            for (i = 0; i < line.Length; ++i)
            {
                currentCharacter = line[i];
                // Only positions where the whole marker still fits are tested, so Substring never
                // reads past the end.
                if(i+commentLength <= line.Length)
                {
                    commentDetected = line.Substring(i, commentLength) == comment;
                }
                else
                {
                    // commentDetected is set afresh at each position, so a marker after a
                    // backslash is kept as text because the escape covers its first character.
                    commentDetected = false;
                }

                if (commentDetected && state != SAGRA_State.NextIsLitteralWS && state != SAGRA_State.NextIsLitteralIQ)
                {
                    i = line.Length;
                }
                else
                {
                    switch (state)
                    {
                        case SAGRA_State.LookingForFirstCharacter:
                            switch (currentCharacter)
                            {
                                case ' ':
                                case '\t':
                                    break;
                                case '"':
                                    state = SAGRA_State.InsideQuote;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralWS;
                                    break;
                                default:
                                    state = SAGRA_State.LookingForWhiteSpace;
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        case SAGRA_State.LookingForWhiteSpace:
                            switch (currentCharacter)
                            {
                                case ' ':
                                case '\t':
                                    state = SAGRA_State.LookingForFirstCharacter;
                                    returnValue = AppendString(returnValue, token);
                                    token = "";
                                    break;
                                case '"':
                                    state = SAGRA_State.InsideQuote;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralWS;
                                    break;
                                default:
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        case SAGRA_State.InsideQuote:
                            switch (currentCharacter)
                            {
                                case '"':
                                    state = SAGRA_State.LookingForWhiteSpace;
                                    break;
                                case '\\':
                                    state = SAGRA_State.NextIsLitteralIQ;
                                    break;
                                default:
                                    token += currentCharacter.ToString();
                                    break;
                            }
                            break;

                        case SAGRA_State.NextIsLitteralIQ:
                            state = SAGRA_State.InsideQuote;
                            token += currentCharacter.ToString();
                            break;

                        case SAGRA_State.NextIsLitteralWS:
                            state = SAGRA_State.LookingForWhiteSpace;
                            token += currentCharacter.ToString();
                            break;

                        default:
                            break;
                    }
                }
            }
            if(token.Length > 0)
            {
                returnValue = AppendString(returnValue,token);
            }

            return returnValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] Subarray(string[] source)
        {
            return Subarray(source, 0);
        }
        
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] Subarray(string[] source, int start)
		{
            // Takes everything from start to the end: with 5 elements and start 2, it asks for 3
            // members.
            return Subarray(source, start, source.Length-start);
		}
		

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string[] Subarray(string[] source, int start, int numberOfMembers)
		{
			string[] returnValue;
            int i;
		
			returnValue=null;
			// Returns null when start is at or past the end. A count larger than what remains is
			// clipped: with 5 elements, start 3 and numberOfMembers 10, two elements are returned.
			if(source!=null)
			{	if(start<source.Length)
				{	if(source.Length-start >= numberOfMembers)
					{
						returnValue=new string[numberOfMembers];
                        for (i = 0; i < numberOfMembers; ++i)
                        {
                            returnValue[i] = source[start + i];
                        }
					}
					else
					{
                        returnValue = new string[source.Length - start];
                        
                        for (i = 0; i < returnValue.Length; ++i)
                        {
                            returnValue[i] = source[start + i];
                        }
					}
				}
			}
			
			return returnValue;
		}



        [MethodImpl(MethodImplOptions.NoInlining)]
        public static byte[] ToByteArray(string s)
        {
            byte[] returnValue;
            int i;
            returnValue = null;

            if (s != null)
            {
                if (s.Length > 0)
                {
                    returnValue = new byte[s.Length];
                    for (i = 0; i < s.Length; i++)
                    {
                        // Each char keeps only its low 8 bits. An empty string returns null, not
                        // an empty array.
                        returnValue[i] = (byte)s[i];
                    }
                }
            }

            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SpanIncluding(string s, string AllowedCharacters)
        {
            string returnValue;
            int i;
            bool keepGoing;

            returnValue = "";
            keepGoing = true;

            if (s != null)
            {
                // Returns the longest prefix made only of allowed characters and stops at the
                // first other one: "12ab" with "0123456789" gives "12".
                for (i = 0; keepGoing && i < s.Length; ++i)
                {
                    if (AllowedCharacters.IndexOf(s[i]) >= 0)
                    {
                        returnValue += s[i].ToString();
                    }
                    else
                    {
                        keepGoing = false;
                    }
                }
            }
            return returnValue;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ContainsOnly(string s, string AllowedCharacters)
        {
            bool returnValue;
            int i;

            // An empty string counts as containing only allowed characters and returns true; null
            // returns false.
            returnValue = true;

            if (s == null)
            {
                returnValue = false;
            }
            else
            {
                for (i = 0; returnValue && i < s.Length; i++)
                {
                    if (AllowedCharacters.IndexOf(s[i]) < 0)
                    {
                        returnValue = false;
                    }
                }
            }

            return returnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExceptionStack(Exception e)
        {
            // Each level appends its Source and Message, outermost first, with recursion into
            // InnerException. No separator is placed between levels.
            string returnValue = $"Exception Source: {e.Source} Message: {e.Message}";

            if (e.InnerException != null)
            {
                returnValue += ExceptionStack(e.InnerException);
            }

            return returnValue;
        }
    }
}
