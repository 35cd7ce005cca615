namespace FREngine
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Параметры сохранения XPS
    /// </summary>
    [ComImport()]
    [Guid("11101127-0000-1056-976E-008048D53AE3")]
    [TypeLibType(((short)(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)))]
    public interface IXPSExportParams
    {


        /// <summary>
        /// Скопировать настройки из другого объекта
        /// </summary>
        /// <param name="From">Другой объект, из которого нужно скопировать настройки</param>
        [DispId(2)]
        void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] XPSExportParams From);
        
        /// <summary>
        /// Сохранить настройки в INI-файл
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(3)]
        void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Загрузить настройки из INI-файла
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(4)]
        void LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Сохранить настройки в память
        /// </summary>
        [DispId(5)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHandle SaveToMemory();
        
        /// <summary>
        /// Загрузить настройки из памяти
        /// </summary>
        /// <param name="HGlobal">Глобальный дескриптор памяти, содержащий настройки</param>
        [DispId(6)]
        void LoadFromMemory([In()] long HGlobal);
        
        /// <summary>
        /// Сохранить настройки в XML-файл
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(11)]
        [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
        void SaveToXML([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Загрузить настройки из XML-файла
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(12)]
        [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
        void LoadFromXML([In(), MarshalAs(UnmanagedType.BStr)] string Path);
    }
    
    /// <summary>
    /// Изображение в памяти
    /// </summary>
    [Guid("11102025-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ImageClass : IImage, Image
    {

        /// <summary>
        /// Записать изображение в файл заданного формата
        /// </summary>
        /// <param name="FileName">Имя файла, включая полный путь</param>
        /// <param name="Format">Формат файла (см. ImageFileFormatEnum)</param>
        /// <param name="Modification">Параметры преобразования изображения (см. ImageModification)</param>
        /// <param name="ExtendedParams">Параметры отдельных графических форматов (см. ParameterHolder)</param>
        [DispId(10)]
        public virtual extern void WriteToFile([In(), MarshalAs(UnmanagedType.BStr)] string FileName, [In()] ImageFileFormatEnum Format, [In(), Optional(), MarshalAs(UnmanagedType.Interface)] ImageModification Modification, [In(), Optional(), MarshalAs(UnmanagedType.IUnknown), IUnknownConstant()] object ExtendedParams);
        
        /// <summary>
        /// Получить образ изображения
        /// </summary>
        /// <param name="Modification">Параметры преобразования изображения (см. ImageModification)</param>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle GetBitmap([In(), MarshalAs(UnmanagedType.Interface)] ImageModification Modification);
        
        /// <summary>
        /// Получить примерный размер изображения в памяти (в байтах) при условии применения заданных преобразований
        /// </summary>
        /// <param name="Modification">Параметры преобразования изображения (см. ImageModification)</param>
        [DispId(12)]
        public virtual extern int EstimateBitmapSize([In(), MarshalAs(UnmanagedType.Interface)] ImageModification Modification);
    }
    
    /// <summary>
    /// Тип цвета
    /// </summary>
    public enum ImageColorTypeEnum
    {
        /// <summary>
        /// Чёрно-белая картинка
        /// </summary>
        ICT_BlackWhite = 0,
        
        /// <summary>
        /// Полутоновое изображение
        /// </summary>
        ICT_Gray = 1,
        
        /// <summary>
        /// Цветное изображение
        /// </summary>
        ICT_Color = 2,
    }
    
    /// <summary>
    /// Тип компрессии
    /// </summary>
    public enum ImageCompressionEnum
    {
        /// <summary>
        /// Без компрессии
        /// </summary>
        IC_NoCompression = 0,
        
        /// <summary>
        /// Применить компрессию
        /// </summary>
        IC_Compress = 1,
        
        /// <summary>
        /// Автоматическая компрессия
        /// </summary>
        IC_Auto = 2,
    }
    
    /// <summary>
    /// Графический документ
    /// </summary>
    [Guid("11102024-0000-1056-976E-008048D53AE3")]
    [ComSourceInterfaces("FREngine.DIImageDocumentEvents\0FREngine.IImageDocumentEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ImageDocumentClass : IImageDocument, ImageDocument, DIImageDocumentEvents_Event, IImageDocumentEvents_Event
    {

        /// <summary>
        /// Изменить разрешение и размеры изображения
        /// </summary>
        /// <param name="NewResolution">Новое разрешение в точках на дюйм. Если 0, то не меняется</param>
        [DispId(20)]
        public virtual extern void ChangeResolution([In()] int NewResolution);
        
        /// <summary>
        /// Повернуть и/или отразить изображение
        /// </summary>
        /// <param name="Rotation">Тип поворота</param>
        /// <param name="Mirror">Отразить зеркально</param>
        /// <param name="Invert">Инвертировать цвета</param>
        [DispId(21)]
        public virtual extern void Transform([In()] RotationTypeEnum Rotation, [In()] bool Mirror, [In()] bool Invert);
        
        /// <summary>
        /// Изменить параметры изображения в соответствии с параметрами в заданном объекте ImageModification
        /// </summary>
        /// <param name="Modification">Объект, содержащий параметры преобразования изображения</param>
        [DispId(22)]
        public virtual extern void Modify([In(), MarshalAs(UnmanagedType.Interface)] ImageModification Modification);
        
        /// <summary>
        /// Перезаписать файл с изображением в соответсвии со ссемами компрессии и перекодировки
        /// </summary>
        [DispId(23)]
        public virtual extern void SaveModified();
        
        /// <summary>
        /// Сохранение указанной области изображения в виде файла
        /// </summary>
        /// <param name="FolderName">Путь к каталогу, который будет использован для сохранения</param>
        /// <param name="Rects">Прямоугольная область, в которой будет сохранено изображение</param>
        /// <param name="PrepareMode">Настройки преобразования вырезанного фрагмента (см. PrepareImageMode)</param>
        [DispId(24)]
        public virtual extern void SaveImageRegionTo([In(), MarshalAs(UnmanagedType.BStr)] string FolderName, [In(), MarshalAs(UnmanagedType.Interface)] Region Rects, [In(), Optional(), MarshalAs(UnmanagedType.Interface)] PrepareImageMode PrepareMode);
        
        /// <summary>
        /// Получить цвет текста и фона в указанной области
        /// </summary>
        /// <param name="Left">Координата левого края области поиска</param>
        /// <param name="Top">Координата верхнего края области поиска</param>
        /// <param name="Right">Координата правого края области поиска</param>
        /// <param name="Bottom">Координата нижнего края области поиска</param>
        /// <param name="Flags">Комбинация вспомогательных флагов, употребляемых с константами TEXT_COLORS_APPROXIMATE, TEXT_COLORS_ACCURATE</param>
        /// <param name="TextColor">Цвет текста</param>
        /// <param name="BackgroundColor">Цвет фона</param>
        [DispId(25)]
        public virtual extern void GetTextBackgroundColor([In()] int Left, [In()] int Top, [In()] int Right, [In()] int Bottom, [In()] int Flags, out int TextColor, out int BackgroundColor);
        
        /// <summary>
        /// Выровнять страницу, повернутую на небольшой угол относительно горизонтали
        /// </summary>
        /// <param name="CorrectSkewFlags">Флаги режима работы (набор флагов CORRECT_SKEW_XXX)</param>
        [DispId(26)]
        public virtual extern void CorrectSkew([In()] int CorrectSkewFlags);
        
        /// <summary>
        /// Сохранить файл с изображением в указанном каталоге
        /// </summary>
        /// <param name="FolderName">Имя каталога, для записи файла с изображением</param>
        [DispId(27)]
        public virtual extern void SaveTo([In(), MarshalAs(UnmanagedType.BStr)] string FolderName);
        
        /// <summary>
        /// Сохранить документ в память в формате DIB
        /// </summary>
        [DispId(28)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// Сохранить документ в файл формате FreImage
        /// </summary>
        /// <param name="FileName">Полное имя файла</param>
        [DispId(29)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Удалить цветные объекты из заданной области
        /// </summary>
        /// <param name="Region">Прямоугольная область поиска</param>
        /// <param name="Color">Тип удаляемых объектов</param>
        /// <param name="Mode">Режим удаления</param>
        [DispId(30)]
        public virtual extern void RemoveColorObjects([In(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] ObjectsColorEnum Color, [In()] ObjectsTypeEnum Mode);
        
        /// <summary>
        /// Удалить всю цветофую составляющую из документа
        /// </summary>
        /// <param name="ReferenceHue">Цветовой тон</param>
        /// <param name="SaturationBoundary">Среднеквадратическое отклонение насыщенности</param>
        [DispId(31)]
        public virtual extern void SuppressColorObjects([In()] byte ReferenceHue, [In()] int SaturationBoundary);
        
        /// <summary>
        /// Устранить смаз чёрных символов, вызванный скоростной машинной печатью
        /// </summary>
        /// <param name="Region">Прямоугольная область, содержащая смазанный текст</param>
        [DispId(32)]
        public virtual extern void RemoveMotionBlur([In(), Optional(), MarshalAs(UnmanagedType.Interface)] Region Region);
        
        /// <summary>
        /// Удалить точки (штрихи), размер которых меньше указанного абсолютного или относительного (от размера символов) значения
        /// </summary>
        /// <param name="Region">Прямоугольная область для обработки. Если не описана вместе с GarbageSize, то равна области модификации изображения (см. ImageModification)</param>
        /// <param name="GarbageSize">Размер удаляемого мусора. Если меньше нуля, то равен GarbageSmall из настроек (см. ImageProcessingParams)</param>
        [DispId(33)]
        public virtual extern void RemoveGarbage([In(), Optional(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int GarbageSize = -1);
        
        /// <summary>
        /// Устранить шум на границах между символами и фоном
        /// </summary>
        /// <param name="Region">Прямоугольная область для обработки. Если не описана, то равна области модификации изображения (см. ImageModification</param>
        /// <param name="AreaSize">Размер окна от 3 до 5 пикселей</param>
        [DispId(34)]
        public virtual extern void SmoothImage([In(), Optional(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int AreaSize = 3);
        
        /// <summary>
        /// Перенормировать яркость с устранением тона основы
        /// </summary>
        /// <param name="HasWhiteBackground">Содержит ли документ светлый фон</param>
        [DispId(35)]
        public virtual extern void EqualizeBrightness(bool HasWhiteBackground);
        
        /// <summary>
        /// Устранить растровую структуру цветов между крупными мазками в рисунках
        /// </summary>
        [DispId(36)]
        public virtual extern void SmoothTexture();
        
        /// <summary>
        /// Обработать документ выбранным методом псевдокоррекции полутонового изображения
        /// </summary>
        /// <param name="Method">Метод псевдокоррекции</param>
        [DispId(37)]
        public virtual extern void DitherImage([In()] DitheringMethodEnum Method);
        
        /// <summary>
        /// Устранить шум, используя заданную модель
        /// </summary>
        /// <param name="NoiseModel">Одна из моделей Noise2</param>
        /// <param name="HasLargeCharacters">Есть ли на странице крупные символы</param>
        [DispId(38)]
        public virtual extern void RemoveNoise([In()] NoiseModelEnum NoiseModel, [In()] bool HasLargeCharacters);
        
        /// <summary>
        /// Обрезать размеры исходного изображения
        /// </summary>
        [DispId(39)]
        public virtual extern void CropImage();
        
        /// <summary>
        /// Улучшить локальный контраст (выполнять до SmoothImage)
        /// </summary>
        [DispId(40)]
        public virtual extern void EnhanceLocalContrast();
        
        /// <summary>
        /// Выровнять освещенность (выполнять до SmoothImage)
        /// </summary>
        [DispId(46)]
        [TypeLibFunc(((short)(TypeLibFuncFlags.FHidden)))]
        public virtual extern void CorrectShadowsAndHighlights();
        
        /// <summary>
        /// Удаляет указанные цветовые объекты из документа
        /// </summary>
        /// <param name="ColorHues">Цветовые тона, с которыми работает алгоритм</param>
        /// <param name="BackgroundColor">Цвет фона, на замену удаляемых объектов</param>
        [DispId(47)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Image RemoveColorObjectsEx([In(), MarshalAs(UnmanagedType.Interface)] IntsCollection ColorHues, [In()] int BackgroundColor);
        
        /// <summary>
        /// Удаление однопиксельных и двупиксельных точек в документе
        /// </summary>
        /// <param name="Region">Окно, в котором выполняется операция</param>
        /// <param name="GarbageSize">Удаляемый мусор</param>
        /// <remarks>
        /// Является альтернативой функции RemoveGarbage
        /// </remarks>
        [DispId(48)]
        public virtual extern void RemoveGarbageEx([In(), Optional(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int GarbageSize = -1);
    }
    
    /// <summary>
    /// Графический файл формата
    /// </summary>
    public enum ImageFileFormatEnum
    {
        /// <summary>
        /// Неизвестный формат
        /// </summary>
        IFF_UnknownFormat = 0,
        
        /// <summary>
        /// Монохромный формат IF_Bmp
        /// </summary>
        IFF_BmpBwUncompressed = 1,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Bmp
        /// </summary>
        IFF_BmpGrayUncompressed = 2,
        
        /// <summary>
        /// This member has no summary, unlike its neighbours. By its position it is the colour,
        /// uncompressed variant of the BMP family. The number 3 is passed to the engine as it
        /// stands, so it must not be renumbered or reordered. Every value in this enum has to match
        /// the engine's type library exactly. Inserting a member in the middle would shift every
        /// later value and quietly select a different file format.
        /// </summary>
        IFF_BmpColorUncompressed = 3,
        
        /// <summary>
        /// Монохромный формат IF_Dcx
        /// </summary>
        IFF_DcxBwPackbits = 4,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Dcx
        /// </summary>
        IFF_DcxGrayPackbits = 5,
        
        /// <summary>
        /// Формат цветных изображений IF_Dcx
        /// </summary>
        IFF_DcxColorPackbits = 6,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Jpeg
        /// </summary>
        IFF_JpegGrayJfif = 7,
        
        /// <summary>
        /// Формат цветных изображений IF_Jpeg
        /// </summary>
        IFF_JpegColorJfif = 8,
        
        /// <summary>
        /// Формат монохромных изображений IF_Pcx
        /// </summary>
        IFF_PcxBwPackbits = 9,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Pcx (2, 4, 6 или 8 бит на пиксел)
        /// </summary>
        IFF_PcxGrayPackbits = 10,
        
        /// <summary>
        /// Формат цветных изображений IF_Pcx (8 или 24 бита на пиксел)
        /// </summary>
        IFF_PcxColorPackbits = 11,
        
        /// <summary>
        /// Формат монохромных рисунков IF_Png
        /// </summary>
        IFF_PngBwPng = 12,
        
        /// <summary>
        /// Формат полутоновых рисунков IF_Png
        /// </summary>
        IFF_PngGrayPng = 13,
        
        /// <summary>
        /// Формат цветных рисунков IF_Png
        /// </summary>
        IFF_PngColorPng = 14,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff без компрессии
        /// </summary>
        IFF_TiffBwUncompressed = 15,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, группа 3, одномерная модификация Хаффмена
        /// </summary>
        IFF_TiffBwCcittGroup3 = 16,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, группа 3, двухмерная модификация
        /// </summary>
        IFF_TiffBwCcittGroup3Fax = 17,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, группа 4, двухмерная модификация Хаффмена
        /// </summary>
        IFF_TiffBwCcittGroup4 = 18,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, упаковка PackBits
        /// </summary>
        IFF_TiffBwPackbits = 19,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff без компрессии (2, 4, 6 или 8 бит на пиксел)
        /// </summary>
        IFF_TiffGrayUncompressed = 20,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff, упаковка PackBits
        /// </summary>
        IFF_TiffGrayPackbits = 21,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff, компрессия JPEG/JFIF
        /// </summary>
        IFF_TiffGrayJpegJfif = 22,
        
        /// <summary>
        /// Формат цветных изображений IF_Tiff без компрессии (8 или 24 бита на пиксел)
        /// </summary>
        IFF_TiffColorUncompressed = 23,
        
        /// <summary>
        /// Формат цветных изображений IF_Tiff, упаковка PackBits
        /// </summary>
        IFF_TiffColorPackbits = 24,
        
        /// <summary>
        /// This member also has no summary. By its position it is the colour TIFF variant with
        /// JPEG/JFIF compression, the counterpart of the gray variant at 22. As with every value
        /// here, the number 25 is what crosses the COM boundary. Keep it fixed even if members are
        /// added or sorted differently.
        /// </summary>
        IFF_TiffColorJpegJfif = 25,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff, jpeg2000 lossless с файлом ICC Profile_1 (2, 4, 6 или 8 бит на пиксел)
        /// </summary>
        IFF_TiffGrayTORLATIXLossless = 26,
        
        /// <summary>
        /// Формат цветных изображений IF_Tiff, jpeg2000 lossless с файлом ICC Profile_1 (24 бита на пиксел)
        /// </summary>
        IFF_TiffColorTORLATIXLossless = 27,
        
        /// <summary>
        /// Формат полутоновых изображений JPEG 2000
        /// </summary>
        IFF_Jpeg2kGray = 28,
        
        /// <summary>
        /// Формат цветных изображений JPEG 2000
        /// </summary>
        IFF_Jpeg2kColor = 29,
        
        /// <summary>
        /// Формат PDF
        /// </summary>
        IFF_PDF = 30,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, упаковка LZW
        /// </summary>
        IFF_TiffBwLZW = 31,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff, упаковка LZW
        /// </summary>
        IFF_TiffGrayLZW = 32,
        
        /// <summary>
        /// Формат цветных изображений IF_Tiff, упаковка LZW
        /// </summary>
        IFF_TiffColorLZW = 33,
        
        /// <summary>
        /// Формат монохромных изображений IF_Tiff, упаковка ZIP
        /// </summary>
        IFF_TiffBwZip = 34,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Tiff, упаковка ZIP
        /// </summary>
        IFF_TiffGrayZip = 35,
        
        /// <summary>
        /// Формат цветных изображений IF_Tiff, упаковка ZIP
        /// </summary>
        IFF_TiffColorZip = 36,
        
        /// <summary>
        /// Формат монохромных изображений IF_Gif, упаковка LZW
        /// </summary>
        IFF_GifBwLZW = 37,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Gif, упаковка LZW
        /// </summary>
        IFF_GifGrayLZW = 38,
        
        /// <summary>
        /// Формат цветных изображений IF_Gif, упаковка LZW
        /// </summary>
        IFF_GifColorLZW = 39,
        
        /// <summary>
        /// Формат монохромных изображений IF_DjVu
        /// </summary>
        IFF_DjVuBw = 40,
        
        /// <summary>
        /// Формат полутоновых изображений IF_DjVu
        /// </summary>
        IFF_DjVuGray = 41,
        
        /// <summary>
        /// Формат цветных изображений IF_DjVu
        /// </summary>
        IFF_DjVuColor = 42,
        
        /// <summary>
        /// Формат монохромных изображений IF_Jbig2 (PDF)
        /// </summary>
        IFF_JBIG2 = 43,
        
        /// <summary>
        /// Формат монохромных изображений IF_Wdp
        /// </summary>
        IFF_WdpBw = 44,
        
        /// <summary>
        /// Формат полутоновых изображений IF_Wdp
        /// </summary>
        IFF_WdpGray = 45,
        
        /// <summary>
        /// Формат цветных изображений IF_Wdp
        /// </summary>
        IFF_WdpColor = 46,
        
        /// <summary>
        /// Формат WIC (читаемые модулем IF_Wic форматы изображений).
        /// </summary>
        IFF_Wic = 47,
    }
    
    /// <summary>
    /// This is the COM class behind the ImageModification settings object used by WriteToFile,
    /// GetBitmap, EstimateBitmapSize and ImageDocument.Modify. Each kind of region (clip, invert,
    /// paint, replace-black, replace-white, remove-garbage) has its own Clear and Add method. The
    /// DispIds are not in declaration order: 3 to 8, then 14 to 19, then 9 to 13. Late-bound
    /// callers reach a method by DispId, not by its position in this file, so each DispId must stay
    /// equal to the type library's value. Moving or renumbering one would send calls to a different
    /// method. Colours in the paint and replace methods are BGR integers, so pure red is 0x0000FF
    /// and pure blue is 0xFF0000. In the Add methods that declare GarbageSize = -1 or
    /// StrokesExpansion = 0, those values are C# optional defaults. They are baked into each caller
    /// at compile time, so changing them here has no effect until the callers are recompiled.
    /// </summary>
    [Guid("11102026-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ImageModificationClass : IImageModification, ImageModification
    {

        /// <summary>
        /// Удалить все зоны вывода изображения
        /// </summary>
        [DispId(3)]
        public virtual extern void ClearClipRegions();
        
        /// <summary>
        /// Добавить зону вывода изображения
        /// </summary>
        /// <param name="Region">Прямоугольная область вывода изображениия</param>
        [DispId(4)]
        public virtual extern void AddClipRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region);
        
        /// <summary>
        /// Удалить все зоны инвертирования
        /// </summary>
        [DispId(5)]
        public virtual extern void ClearInvertRegions();
        
        /// <summary>
        /// Добавить зону инвертирования
        /// </summary>
        /// <param name="Region">Прямоугольная область инвертирования</param>
        [DispId(6)]
        public virtual extern void AddInvertRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region);
        
        /// <summary>
        /// Удалить все зоны закрашивания
        /// </summary>
        [DispId(7)]
        public virtual extern void ClearPaintRegions();
        
        /// <summary>
        /// Добавить зону закрашивания
        /// </summary>
        /// <param name="Region">Прямоугольная область закрашивания</param>
        /// <param name="Color">Цвет закрашивания, целое число в формате BGR</param>
        [DispId(8)]
        public virtual extern void AddPaintRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int Color);
        
        /// <summary>
        /// Удалить все зоны
        /// </summary>
        [DispId(14)]
        public virtual extern void ClearReplaceBlackPixelsRegions();
        
        /// <summary>
        /// Добавить зону
        /// </summary>
        /// <param name="Region">Прямоугольная область замены черных пикселей</param>
        /// <param name="Color">Цвет замены, целое число в формате BGR</param>
        /// <param name="StrokesExpansion">Количество пикселей, на которое нужно раздвинуть штрихи вокруг черных символов</param>
        [DispId(15)]
        public virtual extern void AddReplaceBlackPixelsRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int Color, [In()] int StrokesExpansion = 0);
        
        /// <summary>
        /// Удалить все зоны
        /// </summary>
        [DispId(16)]
        public virtual extern void ClearReplaceWhitePixelsRegions();
        
        /// <summary>
        /// Добавить зону
        /// </summary>
        /// <param name="Region">Прямоугольная область замены белых пикселей</param>
        /// <param name="Color">Цвет замены, целое число в формате BGR</param>
        /// <param name="StrokesExpansion">Количество пикселей, на которое нужно раздвинуть штрихи вокруг белых символов</param>
        [DispId(17)]
        public virtual extern void AddReplaceWhitePixelsRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int Color, [In()] int StrokesExpansion = 0);
        
        /// <summary>
        /// Удалить все зоны
        /// </summary>
        [DispId(18)]
        public virtual extern void ClearRemoveGarbageRegions();
        
        /// <summary>
        /// Добавить зону
        /// </summary>
        /// <param name="Region">Прямоугольная область удаления мусора после применения контурной фильтрации и прореживания</param>
        /// <param name="Attributes">Набор флагов RGF_XXX</param>
        /// <param name="GarbageSize">Минимальный объект мусора в точках, -1 означает, что будет использоваться значение из ImageProcessingParams</param>
        [DispId(19)]
        public virtual extern void AddRemoveGarbageRegion([In(), MarshalAs(UnmanagedType.Interface)] Region Region, [In()] int Attributes, [In()] int GarbageSize = -1);
        
        /// <summary>
        /// Скопировать настройки из другого объекта
        /// </summary>
        /// <param name="From">Другой объект, из которого нужно скопировать настройки</param>
        [DispId(9)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] ImageModification From);
        
        /// <summary>
        /// Сохранить настройки в INI-файл
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(10)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Загрузить настройки из INI-файла
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(11)]
        public virtual extern void LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Сохранить настройки в память
        /// </summary>
        [DispId(12)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// Загрузить настройки из памяти
        /// </summary>
        /// <param name="HGlobal">Глобальный дескриптор памяти, содержащий настройки</param>
        [DispId(13)]
        public virtual extern void LoadFromMemory([In()] long HGlobal);
    }
    
    /// <summary>
    /// This is the COM class behind ImageProcessingParams, the settings object whose GarbageSmall
    /// value RemoveGarbage uses when it receives a negative GarbageSize. Only the copy, save and
    /// load members are declared on the class. SaveToMemory returns an IHandle, but LoadFromMemory
    /// takes a raw 64-bit long. The C# long is 64 bits in both 32-bit and 64-bit processes, so the
    /// handle value has to be passed across in that width. The DispIds 8 to 12 must match the type
    /// library for late-bound calls to reach the right member.
    /// </summary>
    [Guid("11102021-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class ImageProcessingParamsClass : IImageProcessingParams, ImageProcessingParams
    {

        /// <summary>
        /// Скопировать настройки из другого объекта
        /// </summary>
        /// <param name="From">Другой объект, из которого нужно скопировать настройки</param>
        [DispId(8)]
        public virtual extern void CopyFrom([In(), MarshalAs(UnmanagedType.Interface)] ImageProcessingParams From);
        
        /// <summary>
        /// Сохранить настройки в INI-файл
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(9)]
        public virtual extern void SaveToFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Загрузить настройки из INI-файла
        /// </summary>
        /// <param name="Path">Имя файла, включая полный путь</param>
        [DispId(10)]
        public virtual extern void LoadFromFile([In(), MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Сохранить настройки в память
        /// </summary>
        [DispId(11)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHandle SaveToMemory();
        
        /// <summary>
        /// Загрузить настройки из памяти
        /// </summary>
        /// <param name="HGlobal">Глобальный дескриптор памяти, содержащий настройки</param>
        [DispId(12)]
        public virtual extern void LoadFromMemory([In()] long HGlobal);
    }
    
    /// <summary>
    /// Тип изображения
    /// </summary>
    public enum ImageTypeEnum
    {
        /// <summary>
        /// Основное изображение
        /// </summary>
        IT_Base = 0,
        
        /// <summary>
        /// Модифицированное изображение
        /// </summary>
        IT_Modified = 1,
        
        /// <summary>
        /// Уменьшенное изображение
        /// </summary>
        IT_Preview = 2,
    }
    
    /// <summary>
    /// This is the COM class behind Incut, a frame placed relative to text. get_HorizontalOffset is
    /// declared as a plain method because it takes an argument, the reference point. C# cannot
    /// express such a parameterized COM property as an ordinary property. The vertical setters take
    /// values in thousandths of a millimetre. For example, 25400 means 25.4 mm, which is one inch,
    /// and 5000 means 5 mm. Horizontal and vertical offsets are measured from different references:
    /// the horizontal one from the edge, column or paragraph chosen by Type, and the vertical ones
    /// from either the paragraph or the section top, depending on which setter is called.
    /// </summary>
    [Guid("1110209A-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    public class IncutClass : IIncut, Incut
    {

        /// <summary>
        /// Получить горизонтальное смещение фрейма относительно края/колонки/параграфа текста
        /// </summary>
        /// <param name="Type">Точка отсчета (см. FrameHorizontalReferenceEnum)</param>
        [DispId(4)]
        public virtual extern int get_HorizontalOffset([In()] FrameHorizontalReferenceEnum Type);

        /// <summary>
        /// Установить вертикальное смещение фрейма относительно параграфа.
        /// </summary>
        /// <param name="Value">Новое значение в 1/1000 долях миллиметра</param>
        [DispId(5)]
        public virtual extern void SetVerticalOffsetFromParagraph([In()] int Value);

        /// <summary>
        /// Установить вертикальное смещение фрейма относительно начала секции.
        /// </summary>
        /// <param name="Value">Новое значение в 1/1000 долях миллиметра</param>
        [DispId(6)]
        public virtual extern void SetVerticalOffsetFromSectionTop([In()] int Value);
    }
    
    /// <summary>
    /// This is the creatable COM class that loads the engine into the current process. The
    /// FCanCreate flag marks it as creatable, so `new InprocLoaderClass()` is expected to produce
    /// the underlying COM object. The members are extern and virtual with no bodies; each call is
    /// forwarded by the runtime to the COM object. Any failing HRESULT reaches managed code as an
    /// exception, typically a COMException.
    /// </summary>
    [Guid("111020D2-0000-1056-976E-008048D53AE3")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport()]
    [TypeLibType(((short)(TypeLibTypeFlags.FCanCreate)))]
    public class InprocLoaderClass : IEngineLoader, InprocLoader
    {
        
        /// <summary>
        /// ProjectId defaults to the string "0", not to null or an empty string. A call that omits
        /// the argument sends the literal text "0" to the engine. Because the default is a C#
        /// optional parameter, it is compiled into each calling site.
        /// </summary>
        [DispId(1)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Engine GetEngineObject([In(), MarshalAs(UnmanagedType.BStr)] string ProjectId = "0");
        
        /// <summary>
        /// This is the extended form of GetEngineObject. Every string parameter defaults to the
        /// literal text "0", and IsSharedCPUCoresMode defaults to false. A call that passes only
        /// ProjectId therefore still sends "0" for both folders and both reserved arguments. These
        /// defaults are copied into callers at compile time, so editing them here only takes effect
        /// after the callers are rebuilt. The two folder arguments are BSTR paths, and they are
        /// passed exactly as given.
        /// </summary>
        [DispId(2)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Engine GetEngineObjectEx([In(), MarshalAs(UnmanagedType.BStr)] string ProjectId = "0", [In(), MarshalAs(UnmanagedType.BStr)] string FREngineDataFolder = "0", [In(), MarshalAs(UnmanagedType.BStr)] string FREngineTempFolder = "0", [In()] bool IsSharedCPUCoresMode = false, [In(), MarshalAs(UnmanagedType.BStr)] string Reserved1 = "0", [In(), MarshalAs(UnmanagedType.BStr)] string Reserved2 = "0");
        
        /// <summary>
        /// This takes no arguments and returns nothing. Like every member of this class, it is
        /// forwarded to the COM object, and a failing HRESULT surfaces as a managed exception
        /// rather than a return value.
        /// </summary>
        [DispId(3)]
        public virtual extern void ExplicitlyUnload();
    }
}
