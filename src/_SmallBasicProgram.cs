/// <summary>
/// Runs a console calculator in the Small Basic text window: _Main brackets the session with
/// BeginProgram and EndProgram and hands control to intro, which reads a menu choice and calls one
/// of four operation routines. Each routine reads two numbers into its own static fields, prints
/// the result, then reads a y/n answer. A y answer calls intro again, so every further round nests
/// deeper on the call stack rather than looping, and an n answer calls end. Division splits its
/// input across division, checkforzero and dividewithoutzero so that a zero divisor is asked again
/// without re-reading the first number. Any unmatched choice or answer simply returns, and the
/// nested calls unwind back to _Main.
/// </summary>
internal sealed class _SmallBasicProgram
{
    /// <summary>
    /// Menu choice read by intro; only 1 to 4 select an operation, and any other number leaves it
    /// unused.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive selection;
    /// <summary>
    /// Operands and result for addition; num3add is set to num1add + num2add, so 3 and 4 give 7,
    /// and the values stay until the next addition round overwrites them.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive num1add;
    private static Microsoft.SmallBasic.Library.Primitive num2add;
    private static Microsoft.SmallBasic.Library.Primitive num3add;
    /// <summary>
    /// This one field holds the start-over answer for all four operations.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive startoveranswer;
    /// <summary>
    /// Operands and result for subtraction, in the order entered: num3sub is num1sub - num2sub, so
    /// 3 then 5 gives -2.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive num1sub;
    private static Microsoft.SmallBasic.Library.Primitive num2sub;
    private static Microsoft.SmallBasic.Library.Primitive num3sub;
    /// <summary>
    /// Operands and result for multiplication; 6 and 7 give 42.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive num1mult;
    private static Microsoft.SmallBasic.Library.Primitive num2mult;
    private static Microsoft.SmallBasic.Library.Primitive num3mult;
    /// <summary>
    /// Operands and result for division; num1div is kept while checkforzero re-reads num2div after
    /// a zero, and num3div is set only once num2div is nonzero.
    /// </summary>
    private static Microsoft.SmallBasic.Library.Primitive num1div;
    private static Microsoft.SmallBasic.Library.Primitive num2div;
    private static Microsoft.SmallBasic.Library.Primitive num3div;
    /// <summary>
    /// BeginProgram runs before intro and EndProgram after it, so the whole calculator, including
    /// every start-over round, runs inside that one intro call.
    /// </summary>
    internal static void _Main()
    {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        intro();
        // This is reached only after all nested rounds have returned; PauseIfVisible waits for a
        // key only while the text window is shown, so after end has hidden it the program closes
        // without a further prompt.
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    
    /// <summary>
    /// Shows the menu, reads a number and clears the window before dispatching to the matching
    /// operation; it is re-entered from each operation's y answer, so several intro frames may be
    /// on the stack at once.
    /// </summary>
    internal static void intro()
    {
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Welcome! Choose an option from below.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"1. Addition");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"2. Subtraction");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"3. Multiplication");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"4. Division");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        // The number read here is compared below against 1 to 4; a value such as 5 or 2.5 matches
        // no branch, and intro returns without any message.
        selection = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(selection == (Microsoft.SmallBasic.Library.Primitive)1))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            addition();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(selection == (Microsoft.SmallBasic.Library.Primitive)2))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            subtraction();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(selection == (Microsoft.SmallBasic.Library.Primitive)3))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            multiplication();
        }
        
        // The tests are chained, so a frame resumed after a start-over round does not test again
        // the selection that the nested round overwrote.
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(selection == (Microsoft.SmallBasic.Library.Primitive)4))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            division();
        }
        
    }
    
    /// <summary>
    /// Handles an n answer: prints a farewell, keeps it on screen, then hides the window. It does
    /// not stop the program itself; control returns through every nested intro and operation frame
    /// to _Main.
    /// </summary>
    internal static void end()
    {
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You have chosen to abort the program. Have a nice day!");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        // Program.Delay takes milliseconds, so the farewell stays visible for 3 seconds before the
        // window is hidden.
        Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)3000);
        Microsoft.SmallBasic.Library.TextWindow.Hide();
    }
    
    /// <summary>
    /// Reads two numbers, shows their sum, then asks whether to start over; subtraction and
    /// multiplication follow the same shape and differ only in the operator.
    /// </summary>
    internal static void addition()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You have chosen addition.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Please enter your first number below.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num1add = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        // The first number is echoed back because the Clear just before this wiped the screen on
        // which it was typed.
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your first number is " + num1add + ". Please enter a second number."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num2add = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        // Both operands come from ReadNumber, so this is a numeric sum: 3 and 4 make 7, printed as
        // "Your new number is 7."
        num3add = (num1add + num2add);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your new number is " + num3add + "."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Would you like to start over? y/n");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        // Read takes a whole line of text, and only an answer equal to y or n is acted on below.
        startoveranswer = Microsoft.SmallBasic.Library.TextWindow.Read();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"y"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            // Starting over calls intro from inside this method instead of returning, so each y
            // adds another intro and operation pair to the call stack.
            intro();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"n"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            end();
        }
        
    }
    
    /// <summary>
    /// Same flow as addition, with the second number taken away from the first.
    /// </summary>
    internal static void subtraction()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You have chosen subtraction.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Please enter your first number below.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num1sub = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your first number is " + num1sub + ". Please enter a second number."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num2sub = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        // Order matters here: the first entry is the one reduced, so entering 3 then 5 gives -2,
        // not 2.
        num3sub = (num1sub - num2sub);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your new number is " + num3sub + "."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Would you like to start over? y/n");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        startoveranswer = Microsoft.SmallBasic.Library.TextWindow.Read();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"y"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            intro();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"n"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            end();
        }
        
    }
    
    /// <summary>
    /// Same flow as addition, with the two numbers multiplied.
    /// </summary>
    internal static void multiplication()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You have chosen multiplication.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Please enter your first number below.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num1mult = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your first number is " + num1mult + ". Please enter a second number."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num2mult = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        // For example, 6 and 7 give 42; a zero operand simply gives 0, with no check of the kind
        // division has.
        num3mult = (num1mult * num2mult);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your new number is " + num3mult + "."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Would you like to start over? y/n");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        startoveranswer = Microsoft.SmallBasic.Library.TextWindow.Read();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"y"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            intro();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"n"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            end();
        }
        
    }
    
    /// <summary>
    /// Reads only the first operand, then hands off to checkforzero, which owns the second prompt
    /// so that just that step can be repeated.
    /// </summary>
    internal static void division()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"You have chosen division.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Please enter your first number below.");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num1div = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        // num1div must already be set at this point because checkforzero shows it in its prompt.
        checkforzero();
    }
    
    /// <summary>
    /// Reads the divisor and calls itself again until a nonzero value is entered, and only then
    /// calls dividewithoutzero.
    /// </summary>
    internal static void checkforzero()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your first number is " + num1div + ". Please enter a second number."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.Write((Microsoft.SmallBasic.Library.Primitive)"");
        num2div = Microsoft.SmallBasic.Library.TextWindow.ReadNumber();
        // A divisor of 0 shows an error for 1500 ms, clears the screen and asks again, keeping the
        // first number already stored in num1div.
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(num2div == (Microsoft.SmallBasic.Library.Primitive)0))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Error: You cannot attempt to divide by 0. Please wait to try again.");
            Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
            Microsoft.SmallBasic.Library.Program.Delay((Microsoft.SmallBasic.Library.Primitive)1500);
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            // The retry is a recursive call, so each zero entered adds one checkforzero frame, and
            // that frame unwinds only when the session ends.
            checkforzero();
        }
        else
        {
            // Only a nonzero divisor reaches dividewithoutzero, so the quotient there is never
            // computed with 0.
            if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(num2div != (Microsoft.SmallBasic.Library.Primitive)0))
            {
                dividewithoutzero();
            }
            
        }
        
    }
    
    /// <summary>
    /// Divides, shows the quotient and asks whether to start over, with the same y/n handling as
    /// the other operations.
    /// </summary>
    internal static void dividewithoutzero()
    {
        Microsoft.SmallBasic.Library.TextWindow.Clear();
        // Small Basic numbers are decimal, so 7 divided by 2 shows 3.5 rather than a truncated 3.
        num3div = (num1div / num2div);
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)("Your new number is " + num3div + "."));
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"Would you like to start over? y/n");
        Microsoft.SmallBasic.Library.TextWindow.WriteLine((Microsoft.SmallBasic.Library.Primitive)"");
        // The answer lands in the shared startoveranswer; a y leads to a fresh intro whose own
        // round overwrites it before this frame resumes.
        startoveranswer = Microsoft.SmallBasic.Library.TextWindow.Read();
        if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"y"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            intro();
        }
        
        else if (Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean(startoveranswer == (Microsoft.SmallBasic.Library.Primitive)"n"))
        {
            Microsoft.SmallBasic.Library.TextWindow.Clear();
            end();
        }
        
    }
}
