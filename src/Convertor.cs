/*
 * Reads and writes a level as XML. The root Map element holds the grid size, OptimalTurns and the
 * Silver and Gold values as attributes, with one Tile child per filled cell and one LevelObject
 * child per parent object. LoadGameEngine parses a file through XmlNodeToGameEngine, which builds
 * the engine first and then places tiles and objects by their X and Y attributes.
 * SaveGameEngineToXml walks the engine's cells row by row and writes the same attribute names, so
 * a saved file loads back the same way. Object sizes are not stored; on load they come from the
 * prefab model's ModelInfo.
 */
using System;
using System.Xml;
using UnityEngine;

public class Convertor
{
    /// <summary>
    /// Создать атрибут для xml
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="name"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    public static XmlAttribute CreateXmlAttribute(XmlDocument doc, string name, string value)
    {
        // The attribute is created detached from any node; callers append it to a node's
        // Attributes.
        XmlAttribute attribute = doc.CreateAttribute(name);
        attribute.Value = value;
        return attribute;
    }

    public static string AddXMLExtension(string fileName)
    {
        string name = fileName;

        // The check is case-sensitive: "level" becomes "level.xml", while "level.XML" becomes
        // "level.XML.xml".
        if (!fileName.EndsWith(".xml"))
        {
            name += ".xml";
        }
        return name;
    }

    /// <summary>
    /// Загрузить уровень
    /// </summary>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public static GameEngine LoadGameEngine(string fileName)
    {
        var name = AddXMLExtension(fileName);

        XmlDocument doc = new XmlDocument();
        // With no resolver set, external DTDs and entities referenced by the file are not fetched
        // during Load.
        doc.XmlResolver = null;
        doc.Load(name);
        // Selecting from the document finds Map only as the root element; a file with a different
        // root yields null.
        XmlNode map = doc.SelectSingleNode("Map");
        return XmlNodeToGameEngine(map);
    }

    /// <summary>
    /// Сохранить уровень
    /// </summary>
    /// <param name="fileName"></param>
    /// <param name="gameEngine"></param>
    public static void SaveGameEngineToXml(GameEngine gameEngine, string fileName)
    {
        var name = AddXMLExtension(fileName);

        XmlDocument doc = new XmlDocument();
        // Map gets its attributes and children before it is appended as the document element and
        // saved under the name with the .xml extension.
        XmlNode map = doc.CreateNode(XmlNodeType.Element, "Map", null);
        map.Attributes.Append(CreateXmlAttribute(doc, "Width", gameEngine.Width.ToString()));
        map.Attributes.Append(CreateXmlAttribute(doc, "Length", gameEngine.Length.ToString()));
        map.Attributes.Append(CreateXmlAttribute(doc, "OptimalTurns", gameEngine.OptimalTurns.ToString()));
        map.Attributes.Append(CreateXmlAttribute(doc, "Silver", gameEngine.Silver.ToString()));
        map.Attributes.Append(CreateXmlAttribute(doc, "Gold", gameEngine.Gold.ToString()));
        AppendTiles(doc, map, gameEngine);
        AppendLevelObjects(doc, map, gameEngine);
        doc.AppendChild(map);
        doc.Save(name);
    }

    /// <summary>
    /// Сконвертировать плитку в xml
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="tile"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    public static XmlNode TileToXmlNode(XmlDocument doc, Tile tile, Point position)
    {
        XmlNode node = doc.CreateNode(XmlNodeType.Element, "Tile", null);
        AppendPosition(doc, node, position);
        node.Attributes.Append(CreateXmlAttribute(doc, "Type", tile.Type.ToString()));
        return node;
    }

    /// <summary>
    /// Сконвертировать LevelObject в xml
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="levelObject"></param>
    /// <param name="position"></param>
    /// <returns></returns>
    public static XmlNode LevelObjectToXmlNode(XmlDocument doc, LevelObject levelObject, Point position)
    {
        XmlNode node = doc.CreateNode(XmlNodeType.Element, "LevelObject", null);
        AppendPosition(doc, node, position);
        // Prefab holds the object's Name, which loading passes to the model lookup to recover the
        // object's size.
        node.Attributes.Append(CreateXmlAttribute(doc, "Prefab", levelObject.Name));
        node.Attributes.Append(CreateXmlAttribute(doc, "Type", levelObject.Type.ToString()));
        node.Attributes.Append(CreateXmlAttribute(doc, "AvailableDirection", levelObject.AvailableDirection.ToString()));
        return node;
    }

    /// <summary>
    /// Сконвертировать xml в GameEngine
    /// </summary>
    /// <param name="node"></param>
    /// <returns></returns>
    public static GameEngine XmlNodeToGameEngine(XmlNode node)
    {
        // A missing attribute makes the indexer return null, so .Value throws; a non-numeric value
        // makes int.Parse throw FormatException.
        int width = int.Parse(node.Attributes["Width"].Value);
        int length = int.Parse(node.Attributes["Length"].Value);
        int optimalTurns = int.Parse(node.Attributes["OptimalTurns"].Value);
        int silver = int.Parse(node.Attributes["Silver"].Value);
        int gold = int.Parse(node.Attributes["Gold"].Value);
        // The constructor takes length before width, the reverse of the order in which the
        // attributes are read above.
        GameEngine gameEngine = new GameEngine(length, width, optimalTurns, silver, gold);
        // Tiles are placed before level objects, and each child's position comes from its own X
        // and Y attributes.
        foreach (XmlNode nodeTile in node.SelectNodes("Tile"))
        {
            Point position;
            var tile = XmlNodeToTile(nodeTile, out position);
            gameEngine.SetTile(position, tile);
        }
        foreach (XmlNode nodeTile in node.SelectNodes("LevelObject"))
        {
            Point position;
            var levelObject = XmlNodeToLevelObject(nodeTile, out position);
            gameEngine.SetLevelObject(position, levelObject);
        }
        return gameEngine;
    }

    /// <summary>
    /// Сконвертировать xml в Tile
    /// </summary>
    /// <param name="node"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    public static Tile XmlNodeToTile(XmlNode node, out Point point)
    {
        // Enum.Parse matches the stored member name case-sensitively and throws ArgumentException
        // for an unknown name.
        TileType type = (TileType)Enum.Parse(typeof(TileType), node.Attributes["Type"].Value);
        ParsePoint(node, out point);
        Tile tile = new Tile(type);
        return tile;
    }

    /// <summary>
    /// Сконвертировать xml в LevelObject
    /// </summary>
    /// <param name="node"></param>
    /// <param name="point"></param>
    /// <returns></returns>
    public static LevelObject XmlNodeToLevelObject(XmlNode node, out Point point)
    {
        var prefab = node.Attributes["Prefab"].Value;
        Point size = GetSizeFromPrefab(prefab);
        LevelObjectType type = (LevelObjectType)Enum.Parse(typeof(LevelObjectType), node.Attributes["Type"].Value);
        LevelObjectDirection availableDirection = (LevelObjectDirection)Enum.Parse(typeof(LevelObjectDirection), node.Attributes["AvailableDirection"].Value);
        ParsePoint(node, out point);

        // The model's length and width describe horizontal placement and are swapped otherwise: a
        // model of length 3 and width 1 loaded as Vertical gives length 1 and width 3.
        int length = availableDirection == LevelObjectDirection.Horizontal ? size.X : size.Y;
        int width = availableDirection == LevelObjectDirection.Horizontal ? size.Y : size.X;

        LevelObject levelObject = new LevelObject(prefab, length, width, type, availableDirection);
        return levelObject;
    }

    public static Point GetSizeFromPrefab(string prefab)
    {
        // Stays (0, 0) when no model is found for the prefab, or when neither the model nor its
        // children carry ModelInfo.
        Point size = new Point(0, 0);
        var model = ObjectManager.Instance.GetModel(prefab);
        if (model != null)
        {
            // ModelInfo on the model root wins; children are searched only when the root has none.
            var modelInfo = model.GetComponent<ModelInfo>();
            if (modelInfo == null)
            {
                modelInfo = model.GetComponentInChildren<ModelInfo>();
            }
            if (modelInfo != null)
            {
                // X carries the length and Y the width, which is how XmlNodeToLevelObject reads
                // them.
                size = new Point(modelInfo.length, modelInfo.width);
            }
        }
        return size;
    }

    /// <summary>
    /// Вычитать точку из xml
    /// </summary>
    /// <param name="node"></param>
    /// <param name="point"></param>
    private static void ParsePoint(XmlNode node, out Point point)
    {
        int x = int.Parse(node.Attributes["X"].Value);
        int y = int.Parse(node.Attributes["Y"].Value);
        point = new Point(x, y);
    }

    /// <summary>
    /// Добавить плитки в xml дерево
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="rootNode"></param>
    /// <param name="gameEngine"></param>
    private static void AppendTiles(XmlDocument doc, XmlNode rootNode, GameEngine gameEngine)
    {
        // Rows run over Width and columns over Length. A cell at row i, column j is written as X =
        // j, Y = i, the same orientation ParsePoint reads back.
        for (int i = 0; i < gameEngine.Width; i++)
        {
            for (int j = 0; j < gameEngine.Length; j++)
            {
                Tile tile = gameEngine.GetTile(j, i);
                // Empty cells write nothing, so loading leaves them unset.
                if (tile != null)
                {
                    rootNode.AppendChild(TileToXmlNode(doc, tile, new Point(j, i)));
                }
            }
        }
    }

    /// <summary>
    /// Добавить LevelObject в xml дерево
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="rootNode"></param>
    /// <param name="gameEngine"></param>
    private static void AppendLevelObjects(XmlDocument doc, XmlNode rootNode, GameEngine gameEngine)
    {
        for (int i = 0; i < gameEngine.Width; i++)
        {
            for (int j = 0; j < gameEngine.Length; j++)
            {
                LevelObject levelObject = gameEngine[j, i];
                // Cells that are empty or hold a non-parent entry are skipped.
                if (levelObject != null && levelObject.IsParent)
                {
                    rootNode.AppendChild(LevelObjectToXmlNode(doc, levelObject, new Point(j, i)));
                }
            }
        }
    }

    /// <summary>
    /// Добавить позицию в xml дерево
    /// </summary>
    /// <param name="doc"></param>
    /// <param name="rootNode"></param>
    /// <param name="position"></param>
    private static void AppendPosition(XmlDocument doc, XmlNode rootNode, Point position)
    {
        // Coordinates are written as decimal strings, which ParsePoint reads back with int.Parse.
        rootNode.Attributes.Append(CreateXmlAttribute(doc, "X", position.X.ToString()));
        rootNode.Attributes.Append(CreateXmlAttribute(doc, "Y", position.Y.ToString()));
    }
}
