namespace PABCSystem
{
    /// <summary>
    /// Declared unsafe only because write takes a raw pointer.
    /// </summary>
    public unsafe interface IOSystem
    {
        int peek();

        /// <summary>
        /// Чтение одного символа
        /// </summary>        
        char read_symbol();


        /// <summary>
        /// Чтение одного числа типа integer
        /// </summary>        
        void read(ref int x);

        /// <summary>
        /// Чтение одного числа типа real
        /// </summary>
        void read(ref double x);

        /// <summary>
        /// Чтение одного символа
        /// </summary>        
        void read(ref char x);

        /// <summary>
        /// Чтение одной строки
        /// </summary>        
        void read(ref string x);

        /// <summary>
        /// Чтение одного числа типа byte
        /// </summary>        
        void read(ref byte x);

        /// <summary>
        /// Чтение одного числа типа shortint
        /// </summary>        
        void read(ref sbyte x);

        /// <summary>
        /// Чтение одного числа типа smallint
        /// </summary>        
        void read(ref short x);

        /// <summary>
        /// Чтение одного числа типа word
        /// </summary>        
        void read(ref ushort x);

        /// <summary>
        /// Чтение одного числа типа longword
        /// </summary>        
        void read(ref uint x);

        /// <summary>
        /// Чтение одного числа типа int64
        /// </summary>        
        void read(ref long x);

        /// <summary>
        /// Чтение одного числа типа uint64
        /// </summary>        
        void read(ref ulong x);

        /// <summary>
        /// Чтение одного числа типа single
        /// </summary>        
        void read(ref float x);

        /// <summary>
        /// Чтение одного логического значения
        /// </summary>        
        void read(ref bool x);

        /// <summary>
        /// Ends the current input line; paired with writeln on the output side.
        /// </summary>
        void readln();

        /// <summary>
        /// Вывод на стандартный поток вывода одного значения любого типа, ему соответствующего
        /// </summary>
        void write(object obj);

        /// <summary>
        /// Вывод на стандартный поток вывода одного значения любого типа,
        /// ему соответствующего
        /// </summary>      
        void write(void* p);

        /// <summary>
        /// Выполнение завершения строки
        /// </summary>
        void writeln();

    }

}
