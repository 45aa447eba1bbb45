namespace CSharpCalc
    {
    /// <summary>
    /// CSCLicense is a class that holds the the license agreement text and a warning text
    /// as part of the CSharpCalc software.
    /// </summary>
    public static class CSCLicense
        {
        /// <summary>
        /// The string containing a beta warning. Will not be shown if not defined.
        /// </summary>
        public static string Beta =
@"

      =============================================================================================
      WARNING !!!
      =============================================================================================

      This is a beta version of CSharpCalc. This means that the software has not been extensively
      tested, and is still in a development state. Expect bugs, malfunctions and faulty behaviour.

      Visit www.calc-home.example for updates and further information.
";

        /// <summary>
        /// The license agreement text
        /// </summary>
        public static string Text =
@"
      =============================================================================================
      CSharpCalc license agreement
      =============================================================================================
        This license agreement is effective for all revisions of CSharpCalc v1.0.

      Preamble
        CSharpCalc is a free computer program designed to be used for research activities such as
        scientific calculation, simulation, visualisation and algorithmic prototyping. The software
        is provided to the internet community with the sole intension of disseminating the research
        results achieved by the author. CSharpCalc is NOT a commercial software product. You may
        download and use the software free of charge but without liability and without warranty of
        any kind.
      
      Permission to use
        You may download and use CSharpCalc free of charge but without any warranty or liability.
        If you use CSharpCalc you accept full responsibility and liability for all consequences of
        malfunction or faulty results. 

      Disclaimer of warranty
        There is no warranty for CSharpCalc to the extent permitted by applicable law. The
        program is provided 'as is'. This includes, but is not limited to, the fitness for any
        particular purpose. The entire risk of a potential defect or malfunction of CSharpCalc
        is with you. Should the program prove defective you assume the full cost of all necessary
        servicing, repair or correction.

      Limitation of liability
        In no event, unless required by applicable law, shall the author of the software be
        liable for any damage arising out of the use of CSharpCalc, not even if the author has
        knowledge of the possibility of such damage. Possible damage includes, but is not limited
        to, loss of data, wrong or inaccurately rendered results or the failure of CSharpCalc to
        operate with any other programs.

      No support
        CSharpCalc comes with absolutely no support. The author of the software assumes no obligation
        to help you with any problems you might encounter as a consequence of using CSharpCalc.

      Distribution of CSharpCalc
        You may not distribute copies of CSharpCalc to third parties unless you have the author's
        explicit permission to do so. However, you may use the link:

        http://www.calc-home.example/download.php

        for offering downloads of CSharpCalc on your web site.

      Governing law
        This license agreement shall be governed by the laws of the Republic of Austria. Venue of
        jurisdiction is Graz, Austria.

      Severability clause
        In the case that any part of this license agreement is found to be invalid, the validity and
        legality of all remaining provisions stated in this license agreement shall not be affected
        or impaired thereby.

      Copyright (C) 2017 - 2018 by Alex Sampleton
        All versions of CSharpCalc are the intellectual property of Alex Sampleton. The source code of
        CSharpCalc is not available for distribution and remains with the author.
";        
        }
    }
